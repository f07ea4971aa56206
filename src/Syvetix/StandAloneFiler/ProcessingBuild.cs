/*
 * A wizard page that, once shown, builds the return from the wizard state's XML file on a worker
 * thread. It writes the build's outputs and errors into the XML file's folder, then advances the
 * wizard by itself. WizLoadState must supply the state before WizSetupPage fills the description
 * and disables both navigation buttons. WizPerformDelayedAction starts the thread, and the thread
 * hands control back to the UI thread through Invoke to re-enable Next and click it.
 * WriteOldFileStuffForHistory writes build files and a totals file into a FilingInfo output
 * directory and depends on GetCompanyNamesFromXml first filling the shared company map and
 * submitter ID.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.StandAloneFiler.Properties;

namespace Syvetix.StandAloneFiler
{
    public class ProcessingBuild : WizardPage
    {
        /// <summary>
        /// Set by WizLoadState; the other methods read the submission type, dates, file path and
        /// registration data from it.
        /// </summary>
        StandAloneFilerWizardState wizardState;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureProcessing;
        private System.Windows.Forms.Label lblProcessing;
        private System.Windows.Forms.Label lblDesc;
        /// <summary>
        /// CompanyID of the Company element marked IsSubmitter="1", set by GetCompanyNamesFromXml.
        /// </summary>
        string SubmitterCompanyID = string.Empty;
        /// <summary>
        /// Maps CompanyID to company name; each entry holds the placeholder "CompanyName" until a
        /// CompanyName element supplies the real value.
        /// </summary>
        Dictionary<string, string> XmlCompanies = new Dictionary<string, string>();

        public ProcessingBuild()
        {
            InitializeComponent();
            // Matches the state type that WizLoadState casts to.
            StateName = "StandAloneFilerWizardState";
        }

        public override void WizLoadState(Syvetix.WizardControl.WizardState state)
        {
            try
            {
                base.WizLoadState(state);
                // A state of any other type makes this cast throw; the error is logged and
                // wizardState keeps its previous value, which is null on the first load.
                this.wizardState = (StandAloneFilerWizardState)state;
            }
            catch (Exception ex)
            {
                Syvetix.GSUtils.Logger.WriteToLog(ex, "Error in WizLoadState of StandaloneFiler ProcessingBuild");
            }
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            base.WizSetupPage(nd);
            // Used as the noun in the sentence, e.g. Payment gives 'This payment has ...'.
            // FilingAndPayment would lowercase to one run-together word, so it is replaced by
            // 'filing and payment'.
            string toLower = wizardState.SubmissionType.ToLower();
            if(wizardState.SubmissionType == "FilingAndPayment")
            {
                toLower = "filing and payment";
            }
            WizTitle = wizardState.ReturnName;
            lblDesc.Text =
                String.Format("This {0} has a reporting period of {1} to {2} and must be submitted to {3} by {4}.",
                              toLower,
                              wizardState.ReportingPeriodBeginDate.ToShortDateString(),
                              wizardState.ReportingPeriodEndDate.ToShortDateString(),
                              wizardState.AgencyName,
                              wizardState.DueDate.ToShortDateString());

            // Both buttons stay off while the build runs; only
            // UpdateUiAfterBuildGalvadorCoreAndWriteOutputFiles turns Next back on.
            WizButtonsDisableNext();
            WizButtonsDisablePrev();

        }

        public override void WizPerformDelayedAction()
        {
            //this performs after this page becomes visible
            Cursor = Cursors.WaitCursor;
            // The build runs off the UI thread so the page keeps painting while it works.
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(BuildGalvadorCoreAndWriteOutputFiles));
            thread.Start();
        }

        void BuildGalvadorCoreAndWriteOutputFiles()
        {
            // Any SubmissionType other than Payment or FilingAndPayment, null included, builds as
            // Filing.
            GALVADOR.SubmissionType st = GALVADOR.SubmissionType.Filing;
            if (wizardState.SubmissionType == "Payment")
            {
                st = GALVADOR.SubmissionType.Payment;
            }
            else if (wizardState.SubmissionType == "FilingAndPayment")
            {
                st = GALVADOR.SubmissionType.FilingAndPayment;
            }
            else
            {
                st = GALVADOR.SubmissionType.Filing;
            }
            // Build outputs and the fallback Errors.txt both go into the XML file's folder.
            string buildFolder = System.IO.Path.GetDirectoryName(wizardState.XmlFile);

            try
            {
                byte[] xmlBytes = System.IO.File.ReadAllBytes(wizardState.XmlFile);
                GALVADOR.XmlDataProvider galvadorProvider = new GALVADOR.XmlDataProvider(xmlBytes);
                //Build for self submit
                GALVADOR.GALVADORCore.BuildResult buildResult = GALVADOR.GALVADORCore.BuildForSelfSubmit(galvadorProvider, st, wizardState.AtlasID, wizardState.ReportingPeriodBeginDate, 
                    wizardState.ReportingPeriodEndDate, GALVADOR.SourceWorkspaceType.FilerOrWebInquiry);

                GALVADORBuilder.WriteErrorsFilesParametersAndTotalsFromNewBuild(buildResult, buildFolder);

            }
            catch (Exception ex)
            {
                // Any failure in reading or building replaces Errors.txt with one tab-separated
                // line of eight fields: severity Error, type SpecXml, zero, the message with its
                // stack trace, and four empty fields.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(System.IO.Path.Combine(buildFolder, "Errors.txt")))
                {
                    sw.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", 
                        GALVADOR.GALVADORErrorSeverity.Error, GALVADOR.GALVADORErrorType.SpecXml, 0, "Unexpected Build Error: " + ex.Message + " Stack: " + ex.StackTrace, string.Empty, string.Empty, string.Empty, string.Empty);
                }
            }

            // Invoke runs the update on the UI thread, since controls may only be touched there;
            // it runs after success and failure alike, so the wizard always moves on.
            Invoke(new Action(UpdateUiAfterBuildGalvadorCoreAndWriteOutputFiles));
        }

        void UpdateUiAfterBuildGalvadorCoreAndWriteOutputFiles()
        {
            Cursor = Cursors.Default;
            WizButtonsEnableNext();
            // Advances to the next page without the user clicking.
            WizardControl.ClickNextButton();
        }
        
		public override bool WizLeavingPage(NavigationDirection nd)
		{
            
			return base.WizLeavingPage (nd);
        }

        /// <summary>
        /// Returns after logging when the XML yields no companies or no submitter. Otherwise it
        /// empties or creates the FilingInfo output directory, writes every build file there, and
        /// writes tot.tmp with one line per total plus one summed line per total name.
        /// </summary>
        void WriteOldFileStuffForHistory(GALVADOR.GALVADORCore.BuildResult buildResult, string xmlPath)
        {
            FilingInfo fi = new FilingInfo();

            GetCompanyNamesFromXml(xmlPath);
            if (XmlCompanies.Count == 0)
            {
                Syvetix.GSUtils.Logger.WriteToLog("Processing new build, writing old file stuff, we found no companies in the XmlFile.  This should never happen.");
                return;
            }
            if (string.IsNullOrEmpty(SubmitterCompanyID))
            {
                Syvetix.GSUtils.Logger.WriteToLog("Processing new build, writing old file stuff, we found no submitter in the XmlFile.  This should never happen.");
                return;
            }

            
            // The submitter's name from the XML becomes the filing's company name.
            fi.ActualCompanyName = XmlCompanies[SubmitterCompanyID];

            fi.AdvancedMode = false;
            fi.CombinedReporting = false;

            SpecGroup spg = new SpecGroup(wizardState.Type, null, wizardState.Jurisdiction);
            fi.SpecGroup = spg;
            fi.RepDate = wizardState.ReportingPeriodEndDate;
            fi.RegistrationInfo = wizardState.RegistrationInfo;


            // Starts as the XML path and is replaced by the path of the primary build file when
            // one is present.
            fi.OutputFile = xmlPath;
            fi.ErrorCount = buildResult.Errors.Count;
            fi.TotalEmployees = 0;
            fi.FromHistory = false;

            if (System.IO.Directory.Exists(fi.OutputDirectory))
            {
                // Deletes only files directly in the directory, so outputs from an earlier build
                // do not mix with this one.
                foreach (string file in System.IO.Directory.GetFiles(fi.OutputDirectory))
                {
                    System.IO.File.Delete(file);
                }
            }
            else
            {
                System.IO.Directory.CreateDirectory(fi.OutputDirectory);
            }

            foreach (GALVADOR.EFile file in buildResult.Files)
            {
                System.IO.File.WriteAllBytes(System.IO.Path.Combine(fi.OutputDirectory, file.FileName), file.FileBytes);

                if (file.IsPrimary)
                {
                    fi.OutputFile = System.IO.Path.Combine(fi.OutputDirectory, file.FileName);
                }

                if (file.FileType == "DetailFile")
                {
                    // The detail file is also written a second time under the fixed name Excel
                    // Output.xls.
                    System.IO.File.WriteAllBytes(System.IO.Path.Combine(fi.OutputDirectory, "Excel Output.xls"), file.FileBytes);
                }
            }

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(System.IO.Path.Combine(fi.OutputDirectory, "tot.tmp")))
            {
                sw.WriteLine("<Totals>");

                List<string> empIds = new List<string>();

                // The intent of this dictionary is to take the GALVADORTotals and summarize them by total name.
                Dictionary<string, decimal> agg_totals = new Dictionary<string, decimal>();

                foreach (GALVADOR.GALVADORTotal total in buildResult.Totals)
                {
                    bool multiCompany = false;
                    // A name like "[12] Total Wages" is split into CompanyID 12 and name Total
                    // Wages, changing the total object itself.
                    if (total.TotalName.StartsWith("["))
                    {
                        int ibr = total.TotalName.IndexOf(']');
                        total.CompanyID = total.TotalName.Substring(1, ibr - 1);
                        total.TotalName = total.TotalName.Substring(ibr + 1).Trim();
                        multiCompany = true;
                    }

                    // Sums values per total name across companies, with a null value counting as
                    // zero when the name is first seen. Example: [1] Total Wages 100 and [2] Total
                    // Wages 50 print as (1) Total Wages and (2) Total Wages, then one Total Wages
                    // line of 150.
                    if (agg_totals.ContainsKey(total.TotalName))
                    {
                        agg_totals[total.TotalName] = (agg_totals[total.TotalName] + total.NumericValue) ?? 0;
                    }
                    else
                    {
                        agg_totals.Add(total.TotalName, (total.NumericValue ?? 0));
                    }

                    string totalName = total.TotalName;
                    if (multiCompany)
                    {
                        totalName = string.Format("({0}) {1}", total.CompanyID, total.TotalName);
                    }

                    // A null NumericValue prints as an empty Value attribute.
                    sw.WriteLine("  <Total Name=\"{0}\" Value=\"{1}\" />", totalName, total.NumericValue.ToString());


                    // Only the first total whose name mentions employees, vendors or recipients
                    // sets the count; the decimal cast truncates, so 12.9 gives 12.
                    if (fi.TotalEmployees == 0)
                    {
                        if (total.TotalName.Contains("Total Employees") || total.TotalName.Contains("Total Vendors") || total.TotalName.Contains("Total Recipients"))
                        {
                            fi.TotalEmployees = (int)(total.NumericValue ?? 0);
                        }
                    }

                }

                foreach (string key in agg_totals.Keys)
                {
                    sw.WriteLine("  <Total Name=\"{0}\" Value=\"{1}\" />", key, agg_totals[key].ToString());
                }

                fi.TotalEmployers = empIds.Count;
                sw.WriteLine("</Totals>");
            }
            // Called after the using block has closed tot.tmp, so the file is complete on disk.
            fi.GetTotalsFile();
        }

        /// <summary>
        /// Streams the XML, adding each Company element's CompanyID with a placeholder name and
        /// noting the submitter. It then overwrites the placeholder with the Value attribute of a
        /// CompanyName element read inside that company.
        /// </summary>
        void GetCompanyNamesFromXml(string xmlPath)
        {
            try
            {
                XmlCompanies.Clear();
                string name = null;
                using (System.Xml.XmlTextReader xtr = new System.Xml.XmlTextReader(xmlPath))
                {
                    // A null resolver stops the reader from fetching external DTDs or entities.
                    xtr.XmlResolver = null;
                    while (xtr.Read())
                    {
                        if (xtr.Name == "Company" && xtr.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            name = xtr.GetAttribute("CompanyID");

                            string submitter = xtr.GetAttribute("IsSubmitter");
                            if (submitter == "1")
                            {
                                this.SubmitterCompanyID = name;
                            }

                            XmlCompanies.Add(name, "CompanyName");
                        }

                        if (xtr.Name == "Company" && xtr.NodeType == System.Xml.XmlNodeType.EndElement)
                        {
                            // Clearing the current ID on the closing tag means a CompanyName
                            // outside any Company uses a null key, so the indexer throws.
                            name = null;
                        }

                        if (xtr.Name == "CompanyName")
                        {
                            string value = xtr.GetAttribute("Value");
                            XmlCompanies[name] = value;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a duplicate CompanyID on Add or a null key, ends the scan;
                // whatever was read so far is kept and the error is only logged.
                Syvetix.GSUtils.Logger.WriteToLog("The StandAloneFiler failed attempting to get companies from the xml file.", ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureProcessing = new System.Windows.Forms.PictureBox();
            this.lblProcessing = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureProcessing)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureProcessing
            // 
            this.pictureProcessing.BackColor = System.Drawing.Color.Transparent;
            this.pictureProcessing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureProcessing.Image = global::Syvetix.StandAloneFiler.Properties.Resources.Processing;
            this.pictureProcessing.InitialImage = global::Syvetix.StandAloneFiler.Properties.Resources.Processing;
            this.pictureProcessing.Location = new System.Drawing.Point(56, 32);
            this.pictureProcessing.Name = "pictureProcessing";
            this.pictureProcessing.Size = new System.Drawing.Size(56, 49);
            this.pictureProcessing.TabIndex = 4;
            this.pictureProcessing.TabStop = false;
            // 
            // lblProcessing
            // 
            this.lblProcessing.AutoSize = true;
            this.lblProcessing.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(82)))), ((int)(((byte)(148)))));
            this.lblProcessing.Location = new System.Drawing.Point(118, 44);
            this.lblProcessing.Name = "lblProcessing";
            this.lblProcessing.Size = new System.Drawing.Size(119, 24);
            this.lblProcessing.TabIndex = 5;
            this.lblProcessing.Text = "Processing...";
            // 
            // lblDesc
            // 
            this.lblDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(82)))), ((int)(((byte)(148)))));
            this.lblDesc.Location = new System.Drawing.Point(53, 104);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(386, 124);
            this.lblDesc.TabIndex = 6;
            this.lblDesc.Text = "Processing the return in preparation for submission.";
            // 
            // ProcessingBuild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureProcessing);
            this.Controls.Add(this.lblProcessing);
            this.Controls.Add(this.lblDesc);
            this.Name = "ProcessingBuild";
            this.WizDescription = "Processing and creating any and all necessary files, totals, and information for " +
                "your return.";
            this.WizTitle = "Processing...";
            ((System.ComponentModel.ISupportInitialize)(this.pictureProcessing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
	
}
