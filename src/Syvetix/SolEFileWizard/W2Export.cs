/*
 * Extracts payroll data to an XML file, compresses and uploads it through a web service, and
 * starts a remote forms import, all from one page of a wizard. WizSetupPage runs first and takes
 * the shared SolWizardState that every other method reads. When federal W-2s are reported, it runs
 * ExportData at once, then LoadTotals re-reads the written XML to show counts and sums. Otherwise
 * ExportData runs from WizLeavingPage when the user clicks Next. ExportData also launches an
 * external loader process, but only when a remote trial-status call returns true, and it does not
 * wait for that process.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Web.Services;
using System.Xml;
using System.Xml.XPath;

using Syvetix.GSUtils;
using Syvetix.WizardControl;
using Syvetix.SolEFileWizard.DMFWSS;
using TalveNix.PeldaRelSpace;
using Syvetix.Controls;


namespace Syvetix.SolEFileWizard   
{
    /// <summary>
    /// Wizard page that owns the export and upload step; the progress bars and curlab are handed to
    /// the extractor so it can report progress on them.
    /// </summary>
    public class W2Export : WizardPage
    {
        private Label lFin;
        private GPLabel curlab;
        private ProgressBar totprog;
        private ProgressBar curprog;
        /// <summary>
        /// Cast from State in WizSetupPage and null until then, so LoadTotals, ExportData and
        /// WizLeavingPage all depend on setup having run first.
        /// </summary>
        private SolWizardState solState;
        /// <summary>
        /// Passed as the key to Crypto.Compress and as the first argument of every DMFService call.
        /// </summary>
        string DMFWSKey = "DMFWS_KEY_PLACEHOLDER";
        /// <summary>
        /// Export folder built by ExportData, always ending in a backslash and emptied of files on
        /// each run.
        /// </summary>
        string dir;
        private PictureBox pbError;
        private PictureBox pbCheck;
        private Label lblTotals;
        /// <summary>
        /// Never shown itself; its image is copied into imgUploading as the working indicator.
        /// </summary>
        private PictureBox pbThinking;
        private PictureBox pictureBox1;
        private Panel panUploading;
        private Label label2;
        private PictureBox imgUploading;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public W2Export()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Stays empty until ExportData builds the dated export folder.
            dir = string.Empty;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {		
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

        /// <summary>
        /// This method loads a few totals for the wizard page.
        /// </summary>
        void LoadTotals()
        {
            // Running counts and sums collected while streaming the XML; they stay at zero if the
            // file holds no matching elements.
            int numw2 = 0;
            decimal wagestotal = 0.0M;
            decimal fedwhtotal = 0.00M;

            int num1099 = 0;
            decimal nonemployeeCompTotal = 0.00M;

            // Reads solState.ExportXMLPath, which only ExportData sets, so this must run after a
            // successful export.
            if (solState.ReportFedW2)
            {
                try
                {

                    //Using the forms formatted XML output find our by totals for the user.
                    using (Stream strmXMLFile = new FileStream(solState.ExportXMLPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (XmlTextReader xr = new XmlTextReader(strmXMLFile))
                    {
                        //Concept - When we find a node with a W2TaxData access we can get the FederalWages.  If federal wages is not enough to 
                        //          generate a form don't count any of the withheld.  Another option was to instead mess with the PSW2 
                        //          settings, but that didn't seem like a good idea since those are plainly labeled.
                        bool federalWagesZeroed = false;
                        // Streams the file element by element instead of loading it whole, and
                        // looks only at element names and attributes.
                        while (xr.Read())
                        {
                            if (xr.NodeType == XmlNodeType.Element)
                            {
                                decimal curVal = 0.00M;

                                // Resets the flag at each person so that a zero wage on one record
                                // cannot suppress the withholding of the next. For example,
                                // employee A with wages 0 and withheld 50, then employee B with
                                // wages 1000 and withheld 100, yields 1 W-2, 1000 in wages and 100
                                // withheld.
                                if (xr.Name == "Employee" || xr.Name == "Vendor")
                                {
                                    federalWagesZeroed = false;
                                }

                                // A wage counts as a W-2 only when it is above zero. The withheld
                                // amount is tested against the flag, so it is added only if
                                // FederalWages appears earlier in the same record.
                                if (xr.Name == "FederalWages")
                                {
                                    MathUtils.TryDecimal(xr.GetAttribute("Value"), out curVal);
                                    if (curVal > 0.00M)
                                    {
                                        numw2++;
                                        wagestotal += curVal;
                                    }
                                    else
                                        federalWagesZeroed = true;
                                }

                                else if (xr.Name == "FederalTaxWithheld")
                                {
                                    MathUtils.TryDecimal(xr.GetAttribute("Value"), out curVal);
                                    if (!federalWagesZeroed)
                                        fedwhtotal += curVal;
                                }
                                else if (xr.Name == "Box7" || (xr.Name == "Box1099" && xr.AttributeCount > 0 && xr.GetAttribute(0) == "7"))
                                {
                                    num1099++;
                                    MathUtils.TryDecimal(xr.GetAttribute("Value"), out curVal);
                                    nonemployeeCompTotal += curVal;
                                }
                            }
                        }
                        xr.Close();
                    }

                    if (solState.ReportFedW2)
                    {
                        // The N0 and c formats follow the current culture; the \r\n pairs break
                        // the label text into lines.
                        lblTotals.Text = string.Format("{0} employees with \r\n{1} in Wages, tips, other compensation and \r\n{2} in Federal income tax withheld",
                            numw2.ToString("N0"), wagestotal.ToString("c"), fedwhtotal.ToString("c"));
                    }
                    else if (solState.Report1099)
                    {
                        lblTotals.Text = string.Format("{0} vendors with \r\n{1} in Nonemployee Compensation",
                            num1099.ToString("N0"), nonemployeeCompTotal.ToString("c"));
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged, so the label keeps the "Finished getting..." text
                    // set before this call.
                    Logger.WriteToLog("Error while trying to get a quick set of totals for the forms about to be uploaded.", ex);
                }
            }
        }

        #region WizSetupPage
        public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
        {
            // Must come first, since every later step in this page reads solState.
            solState=(SolWizardState)State ;
            // Asks the wizard to call this page when the user navigates back to it as well.
            NotifyOnBackwards = true;

            // Coming back from a later page clears eFilerStarted; the layout below is reset only
            // when eFilerStarted is false.
            if (nd == NavigationDirection.NextFromBackwards)
            {
                solState.eFilerStarted = false;
            }
            else if(!solState.eFilerStarted)
            {

                panUploading.Visible = false;
                if (solState.ReportFedW2 || solState.ReportYearlyLocalW2 || solState.ReportStateW2)
                {
                    WizDescription = "We are now ready to upload your " + solState.ReportingYear.ToString() + " payroll information to SyvetixOnline.com";
                    WizTitle = "Upload " + solState.ReportingYear + " Payroll";

                    curlab.Left = 17; curlab.Top = 211;
                }
                else
                {
                    WizDescription = "We are now ready to upload your " + solState.ReportingYear.ToString() + " payroll information to SyvetixOnline.com";
                    WizTitle = "Upload " + solState.ReportingYear + " Payroll";
                }            
                lFin.Text = "Click Next to securely upload your forms to 'SyvetixOnline.com'.  You will be able to use this website to administer your forms and your employees may use this website to view their copies online.";
                lFin.Top = 16; lFin.Left = 16;
                label2.Visible = false;
                imgUploading.Visible=true;
                totprog.Visible = false;
                curprog.Visible = false;
                curlab.Visible = false;
                panUploading.Top = 161;
                panUploading.Left = 130;
            }

            // A failed save disables Next but does not stop the rest of setup from running.
            try
            {
                solState.SaveOptionsToDb();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error saving options to the database.", ex);
                VisualUtils.ShowError("Error saving options to the database.  Please ensure that you have the latest updates to the Tax Filing Center, restart the Tax Filing Center, and try again.", "Save Error");
                WizButtonsDisableNext();
            }

            // For federal W-2s the export happens here, on entry, so totals can be shown before
            // the user confirms; WizLeavingPage then skips the export.
            if (solState.ReportFedW2)
            {
                lblTotals.Visible = true;
                label2.Visible = true;
                lFin.Visible = false;
                // Saved so the panel label can go back to its earlier text once the export
                // finishes.
                string oldLabel2 = label2.Text;
                lblTotals.Text = "Please wait while we gather some information about this upload...";
                label2.Text = "Working...";
                panUploading.Visible = true;
                imgUploading.Image = pbThinking.Image;
                imgUploading.Visible = true;
                try
                {
                    // Order matters: ExportData sets ExportXMLPath, which LoadTotals then opens.
                    ExportData();
                    lblTotals.Text = "Finished getting the required information...";
                    LoadTotals();
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog("Unable to export data.", ex);
                    MessageBox.Show(ex.Message, "Error Extracting");
                    // Keeps the user from moving forward after a failed export.
                    WizButtonsDisableNext();
                }
                // Runs whether or not the export succeeded, hiding the working indicator again.
                label2.Visible = false;
                panUploading.Visible = false;
                imgUploading.Image = pbThinking.Image;
                imgUploading.Visible = false;
                label2.Text = oldLabel2;
                lFin.Visible = true;

            }
            else
            {
                // No export yet on this path; it runs when the user leaves the page.
                lblTotals.Visible = false;
                label2.Visible = false;
                label2.Text = "Uploading Forms";
                lFin.Visible = true;
                panUploading.Visible = false;
                imgUploading.Visible = false;
            }
        }
        #endregion

        #region ExportData
        /// <summary>
        /// Runs the optional loader, prepares a fresh dated folder, extracts to out.xml, compresses
        /// it, uploads it, then starts the remote import and stores its ID in solState.ImportID.
        /// </summary>
        void ExportData()
        {
            DateTime frmdt = solState.ReportingDate;


            string strLoad2007Loader = "GSCConnector.exe";
            //Determine if the Paystub Trial is on or off, since the PSW2 export 
            //depends entirely on it being usable.
            bool trialActive = false;

            // If the status call throws, the error is logged and trialActive stays false, so the
            // loader is skipped.
            PeldaRelSoapClient gssoap = new PeldaRelSoapClient();
            try
            {
                trialActive = gssoap.GetPaystubTrialStatus("PAYSTUB_TRIAL_KEY_PLACEHOLDER");
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Paystub Trial status call to peldarel failed.", ex);
            }

            //Determine if the PSW2 application is available.
            string strLoaderApp = Application.StartupPath;
            // Adds a trailing backslash only when the startup path lacks one.
            strLoaderApp = strLoaderApp[strLoaderApp.Length - 1] == '\\' ? strLoaderApp : strLoaderApp + "\\";
            string parentcoid = solState.RegistrationInfo.ParentCompanyID.ToString();
            string childcoid = solState.RegistrationInfo.TheirID.ToString();
            string s = @"/ParentCompanyID={0} /TheirCompanyID={1} /Server={2} /Database={3} /UserName={4} /Password={5} /Year={6}";
            // Server, database, user name and password go through QuoteArgumentValue because they
            // may hold spaces; the IDs and the year are numbers and are passed as is.
            string loaderParams = string.Format(s, parentcoid, childcoid, QuoteArgumentValue(solState.Database), QuoteArgumentValue(solState.Catalog), QuoteArgumentValue(solState.Username), QuoteArgumentValue(solState.Password), solState.ReportingDate.Year.ToString());
            string gscdatadir = Syvetix.GSUtils.GeneralProperties.GSCDataDirectory;
            string PSW2Loader = strLoaderApp + "\\" + strLoad2007Loader;



            if (!trialActive)
            {
                Logger.WriteToLog("Skipping the actual execution of the paystub trial because it is not active at this time.");
            }
            else
            {
                Logger.WriteToLog("Checking for PSW2 application.");
                if (File.Exists(PSW2Loader))
                {
                    // Output is redirected with no shell and no window. The process is started but
                    // never awaited, so it runs alongside the extraction below.
                    ProcessStartInfo psw2_startinfo = new ProcessStartInfo(PSW2Loader, loaderParams);
                    psw2_startinfo.RedirectStandardOutput = true;
                    psw2_startinfo.UseShellExecute = false;
                    psw2_startinfo.CreateNoWindow = true;

                    Process loader = new Process();
                    loader.StartInfo = psw2_startinfo;
                    loader.Start();
                    Logger.WriteToLog("PSW2 Started at " + string.Format("{0:MM/dd/yyyy hh:mm.ss}", DateTime.Now) + " [" + loader.Id + "].");
                }
                else
                {
                    Logger.WriteToLog("Unable to find loader app: " + PSW2Loader);
                }
            }

            // Folder is data directory, company ID, then year.month.day without zero padding, so
            // month 1 and day 5 end in ".1.5\".
            dir = GeneralProperties.GSCDataDirectory + "\\" + solState.CompanyID + "\\" + frmdt.Year.ToString()
                + "." + frmdt.Month.ToString() + "." + frmdt.Day.ToString() + "\\";

            //Delete out everything in the directory if the directory exists.  Else create it.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            else
            {
                // Deletes only files, not subfolders. The first file that cannot be deleted aborts
                // the whole export with a message naming it.
                string[] files = Directory.GetFiles(dir);
                foreach (string fn in files)
                {
                    try
                    {
                        File.Delete(fn);
                    }
                    catch (Exception)
                    {
                        throw new Exception("There was a problem deleting one of the files in the export directory.  The file may be in use by another process.  File: " + fn);
                    }
                }
            }

            try
            {
                //SpecialInfo - Share this information with the PSW2 application.
                string si_src = gscdatadir + "\\" + solState.CompanyID + "\\SpecialInfo.dat";
                string si_dest = dir + "\\SpecialInfo.dat";
                if (File.Exists(si_src))
                {
                    File.Copy(si_src, si_dest, true);
                }

                //Extract data off of Solomon with the old code..
                SolIntegration sol = new SolIntegration();
                // Init takes connection values by position: server, database, user, password,
                // company.
                sol.Init(new string[] { solState.Database, solState.Catalog, solState.Username, solState.Password, solState.CompanyID });
                imgUploading.Refresh();
                // The extraction log is written into the export folder and closed before XMLExport
                // runs.
                MagDataSet.MakeLog(dir + "gpextract");
                DateTime beforecall = DateTime.Now;
                MagDataSet.WriteIfLogging("*** Begin Extracting at " + beforecall.ToString());
                imgUploading.Refresh();
                // The extractor reports progress on this page's bars and label while it runs.
                MagDataSet extract = sol.Extract(curprog, totprog, curlab);
                DateTime aftercall = DateTime.Now;
                MagDataSet.WriteIfLogging("*** Finish Extracting at " + aftercall.ToString());
                TimeSpan calltime = aftercall - beforecall;
                imgUploading.Refresh();
                MagDataSet.WriteIfLogging("*** Total Extraction Time - " + calltime.ToString());
                //and close the log.
                MagDataSet.logwriter.Close();
                // The XML is written to out.xml in the export folder; ExportXMLPath is then set to
                // that same path for LoadTotals.
                extract.XMLExport(dir + "out.xml", curprog, totprog, curlab);

                //Set the objects XML path, now that we know where it is at.
                solState.ExportXMLPath = dir + "out.xml";

                //Compress up the file so that it doesn't take forever to transmit then do the transfer to store it on the server.
                string strSourceForms = Path.GetDirectoryName(solState.ExportXMLPath) + "\\compressedforms.bin";
                // Writes the compressed form next to out.xml; only this compressed file is
                // uploaded.
                Crypto.Compress(solState.ExportXMLPath, strSourceForms, DMFWSKey);

                DMFWSS.DMFService ds = new Syvetix.SolEFileWizard.DMFWSS.DMFService();
                Logger.WriteToLog(string.Format("In thread to upload the form data.  ParentCompany:{0}, TheirID:{1}, TheirCompanyName:{2}",
                    solState.RegistrationInfo.ParentCompanyID.ToString(), solState.CompanyID, (solState.CompanyName ?? "").ToString()));
                // The returned access key ties the upload to the import request made below.
                string strAccessKey = ds.UploadFormsData(DMFWSKey, File.ReadAllBytes(strSourceForms));
                // The child company ID comes back as an object and is turned into text here, then
                // parsed back to an int for StartFormsImport.
                string theirCompanyID = ds.GetChildCompanyId(DMFWSKey, solState.RegistrationInfo.ParentCompanyID, solState.RegistrationInfo.TheirID, solState.RegistrationInfo.TheirCompanyName,null).ToString();
                //remote import start
                solState.ImportID = ds.StartFormsImport(DMFWSKey, solState.RegistrationInfo.ParentCompanyID, int.Parse(theirCompanyID), solState.ReportingYear, "W2", solState.FormsetToReplace, solState.FormsetToAppend, strAccessKey, "XML", false);
            }
            catch (Exception ex)
            {
                // Any failure in this block is logged with its details and replaced by one general
                // message that callers show to the user.
                Logger.WriteToLog(ex, "Unexpected Error occured while extracting from Dynamics SL.");
                throw new Exception("An error occured extracting from Dynamics SL.  You cannot continue.  A fail.log file has been created to aid support in finding your problem.");
            }


            // Sets both bars to full by first shrinking their maximum to 1.
            curprog.Maximum = 1; totprog.Maximum = 1;
            curprog.Value = curprog.Maximum; totprog.Value = totprog.Maximum;
            curlab.Text = "Finished";
        }

        /// <summary>
        /// Wraps a command line value in quotes when it holds spaces or quotes, so it stays one argument.
        /// </summary>
        static string QuoteArgumentValue(string value)
        {
            // Returns the value unchanged when it is null or empty, or when it holds no space, tab
            // or quote.
            if (string.IsNullOrEmpty(value) || value.IndexOfAny(new char[] { ' ', '\t', '"' }) < 0)
                return value;

            StringBuilder sb = new StringBuilder("\"");
            // Counts a run of backslashes and writes it out only once the next character is known.
            // Before a quote the run is doubled plus one, to escape the quote; before any other
            // character it is written as is.
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // For a\"b the run of one backslash before the quote becomes three backslashes
                // followed by the quote.
                sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // A trailing run is doubled so the closing quote is not escaped; dir x\ becomes "dir
            // x\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
        #endregion
        #region WizLeavingPage
        public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
        {
            // Moving forward again after coming back does not re-export.
            if (nd == NavigationDirection.NextFromBackwards)
            {
                return true;
            }

            // Both buttons are disabled while the export runs.
            WizButtonsDisableNext();
            WizButtonsDisablePrev();

            // The federal W-2 path already exported during WizSetupPage.
            if (!solState.ReportFedW2) // Fed W2 Process already did extract
            {
                // Do Em Now
                try
                {
                    ExportData();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error Extracting");
                    // Returning false keeps the user on this page after the error message.
                    return false;
                }
            }

            // Turn option buttons back on
            WizButtonsEnableNext();
            WizButtonsEnablePrev();


            return base.WizLeavingPage(nd);
        }

        /// <summary>
        /// Help topic key for this page.
        /// </summary>
        public override string WizGetHelp()
        {
            return "UploadFormData";
        }
        #endregion

        /// <summary>
        /// Designer layout; WizSetupPage later overrides the title, description, lFin text and
        /// several positions set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lFin = new System.Windows.Forms.Label();
            this.curlab = new Syvetix.Controls.GPLabel();
            this.totprog = new System.Windows.Forms.ProgressBar();
            this.curprog = new System.Windows.Forms.ProgressBar();
            this.pbError = new System.Windows.Forms.PictureBox();
            this.pbCheck = new System.Windows.Forms.PictureBox();
            this.lblTotals = new System.Windows.Forms.Label();
            this.pbThinking = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panUploading = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.imgUploading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThinking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panUploading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgUploading)).BeginInit();
            this.SuspendLayout();
            // 
            // lFin
            // 
            this.lFin.Location = new System.Drawing.Point(16, 8);
            this.lFin.Name = "lFin";
            this.lFin.Size = new System.Drawing.Size(480, 64);
            this.lFin.TabIndex = 7;
            this.lFin.Text = "You have now successfully completed all of the options for your E-File.  Click th" +
                "e \'Next\' button to extract the necessary data from Dynamics SL to complete the " +
                "electronic filing process.";
            // 
            // curlab
            // 
            this.curlab.Location = new System.Drawing.Point(16, 80);
            this.curlab.Name = "curlab";
            this.curlab.Size = new System.Drawing.Size(312, 16);
            this.curlab.TabIndex = 6;
            this.curlab.Text = "Click Next to Export...";
            this.curlab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // totprog
            // 
            this.totprog.Location = new System.Drawing.Point(16, 144);
            this.totprog.Name = "totprog";
            this.totprog.Size = new System.Drawing.Size(312, 23);
            this.totprog.TabIndex = 5;
            // 
            // curprog
            // 
            this.curprog.Location = new System.Drawing.Point(16, 112);
            this.curprog.Name = "curprog";
            this.curprog.Size = new System.Drawing.Size(312, 23);
            this.curprog.TabIndex = 4;
            // 
            // pbError
            // 
            this.pbError.Location = new System.Drawing.Point(422, 187);
            this.pbError.Name = "pbError";
            this.pbError.Size = new System.Drawing.Size(21, 20);
            this.pbError.TabIndex = 41;
            this.pbError.TabStop = false;
            this.pbError.Visible = false;
            // 
            // pbCheck
            // 
            this.pbCheck.Location = new System.Drawing.Point(395, 187);
            this.pbCheck.Name = "pbCheck";
            this.pbCheck.Size = new System.Drawing.Size(20, 20);
            this.pbCheck.TabIndex = 40;
            this.pbCheck.TabStop = false;
            this.pbCheck.Visible = false;
            // 
            // lblTotals
            // 
            this.lblTotals.Location = new System.Drawing.Point(65, 73);
            this.lblTotals.Name = "lblTotals";
            this.lblTotals.Size = new System.Drawing.Size(414, 60);
            this.lblTotals.TabIndex = 39;
            this.lblTotals.Text = "label3";
            this.lblTotals.Visible = false;
            // 
            // pbThinking
            // 
            this.pbThinking.Location = new System.Drawing.Point(265, 164);
            this.pbThinking.Name = "pbThinking";
            this.pbThinking.Size = new System.Drawing.Size(19, 19);
            this.pbThinking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbThinking.TabIndex = 38;
            this.pbThinking.TabStop = false;
            this.pbThinking.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(154, 154);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 21);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // panUploading
            // 
            this.panUploading.Controls.Add(this.label2);
            this.panUploading.Controls.Add(this.imgUploading);
            this.panUploading.Location = new System.Drawing.Point(199, 130);
            this.panUploading.Name = "panUploading";
            this.panUploading.Size = new System.Drawing.Size(146, 20);
            this.panUploading.TabIndex = 42;
            this.panUploading.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(28, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 23);
            this.label2.TabIndex = 28;
            this.label2.Text = "Uploading Forms";
            this.label2.Visible = false;
            // 
            // imgUploading
            // 
            this.imgUploading.Location = new System.Drawing.Point(2, 3);
            this.imgUploading.Name = "imgUploading";
            this.imgUploading.Size = new System.Drawing.Size(20, 20);
            this.imgUploading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgUploading.TabIndex = 29;
            this.imgUploading.TabStop = false;
            this.imgUploading.Visible = false;
            // 
            // W2Export
            // 
            this.Controls.Add(this.panUploading);
            this.Controls.Add(this.pbError);
            this.Controls.Add(this.pbCheck);
            this.Controls.Add(this.lblTotals);
            this.Controls.Add(this.pbThinking);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lFin);
            this.Controls.Add(this.curlab);
            this.Controls.Add(this.totprog);
            this.Controls.Add(this.curprog);
            this.Name = "W2Export";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Click next to begin the process of gathering the necessary information from Solom" +
                "on.";
            this.WizTitle = "Collecting Information";
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThinking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panUploading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgUploading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
