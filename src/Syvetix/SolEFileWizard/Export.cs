/*
 * A wizard page that, when the user moves forward, extracts company data into a per-company,
 * per-reporting-date folder and writes it as out.xml. WizSetupPage takes the shared wizard state
 * and saves the chosen options to the database on entry. WizLeavingPage then runs ExportData with
 * navigation disabled, and a failure is shown to the user and keeps them on the page. The two
 * progress bars and the label are handed to the extraction and XML export steps to report
 * progress, and the resulting XML path is stored back in the shared state.
 */
using System;
using System.Windows.Forms;

using Syvetix.WizardControl;
using Syvetix.GSUtils;
using System.IO;


namespace Syvetix.SolEFileWizard
{
	public class Export : WizardPage
	{
        private System.Windows.Forms.Label lFin;
        private Syvetix.Controls.GPLabel curlab;
        private System.Windows.Forms.ProgressBar totprog;
        private System.Windows.Forms.ProgressBar curprog;

		/// <summary>
		/// Set in WizSetupPage from the base wizard state, so the page must have been set up before
		/// ExportData runs.
		/// </summary>
		private SolWizardState solState;
		/// <summary>
		/// The export folder, always ending in a backslash, because later paths such as out.xml are
		/// appended directly.
		/// </summary>
		private string dir;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Export()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			dir = string.Empty;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public override void WizSetupPage(NavigationDirection nd)
		{

			solState = (SolWizardState)base.State;

			this.NotifyOnBackwards = true;

			//If we are coming from Previous, we need
			//to reset the wizard variables, otherwise
			//we can continue as normal.
			if (nd == NavigationDirection.Previous)
			{
				// Returning from a later page clears this flag in the shared state.
				solState.eFilerStarted = false;
			}
            
			try
			{
				solState.SaveOptionsToDb();
			}
			catch (Exception e)
			{
				Logger.WriteToLog("Error saving options to the database.", e);
				VisualUtils.ShowError("Error saving options to the database.  Please ensure that you have the latest updates to the Tax Filing Center, restart the Tax Filing Center, and try again.", "Save Error");
				// A failed save disables Next, so the export can't run with unsaved options.
				WizButtonsDisableNext();
			}
		}

		private void ExportData()
		{

			string[] files;


			DateTime exportDate = solState.ReportingDate;

			string exeDir = Application.StartupPath;
			exeDir = (exeDir[exeDir.Length-1] == '\\')? exeDir : exeDir + "\\";

			string dataDir = Syvetix.GSUtils.GeneralProperties.GSCDataDirectory;

			// Date parts are not zero-padded, so month 3, day 5 gives a folder ending in .3.5
			// rather than .03.05.
			dir = Syvetix.GSUtils.GeneralProperties.GSCDataDirectory + "\\" + solState.CompanyID + "\\" + exportDate.Year.ToString()
				+ "." + exportDate.Month.ToString() + "." + exportDate.Day.ToString() + "\\";

			//Create the necessary path
			if (!Directory.Exists(dir))
				Directory.CreateDirectory(dir);

			//Remove All Files
			else
			{
				// Only top-level files are deleted, so the folder holds no stale output;
				// subfolders are left as they are.
				files = Directory.GetFiles(dir);
				foreach(string file in files)
				{
					try
					{
						File.Delete(file);
					}
					catch(Exception e)
					{
						e.ToString();
                        // The message names the file, and WizLeavingPage shows it to the user.
                        throw new Exception("There was a problem deleting one of the files in the export directory.  The file may be in use by another process.  File: " + file);
					}
				}
            }

            try
            {
				//Copy the generic SL layout location file if it exists
				if (File.Exists(dataDir + "\\" + solState.CompanyID + "\\SpecialInfo.dat"))
				{
					// Overwrites any SpecialInfo.dat already in the export folder.
					File.Copy(dataDir + "\\" + solState.CompanyID + "\\SpecialInfo.dat", dir + "\\SpecialInfo.dat", true);
				}

                SolIntegration iSol = new SolIntegration();

                // The values are passed in this order: database, catalog, user name, password,
                // company ID.
                iSol.Init(new string[] {
                    solState.Database
                    ,solState.Catalog
                    ,solState.Username
                    ,solState.Password
                    ,solState.CompanyID
                    });

                MagDataSet.MakeLog(dir + @"gpextract");

                DateTime beginTime = DateTime.Now;
                MagDataSet.WriteIfLogging("*** Begin Extracting at " + beginTime.ToString());
                MagDataSet ds = iSol.Extract(curprog, totprog, curlab);
                DateTime endTime = DateTime.Now;
                MagDataSet.WriteIfLogging("*** Finish Extracting at " + endTime.ToString());
                TimeSpan totalTime = endTime - beginTime;
                MagDataSet.WriteIfLogging("*** Total Extraction Time - " + totalTime.ToString());
                // The log is closed after extraction and before the XML export, so the export step
                // writes nothing to it.
                MagDataSet.logwriter.Close();
                ds.XMLExport(dir + @"out.xml", curprog, totprog, curlab);
                
                solState.ExportXMLPath = dir + @"out.xml";
            }
            catch (Exception e)
            {
                Logger.WriteToLog(e, "Unexpected Error occured while extracting from your accounting package.");
                // Any failure in copying, extraction or export is replaced by this general
                // message; the details go to the log.
                throw new Exception("An error occured extracting from Dynamics GP.  You cannot continue.  A fail.log file has been created to aid support in finding your problem.");
            }

			// A maximum of 1 with a value of 1 shows both bars as full.
			curprog.Maximum = 1;
			totprog.Maximum = 1;
			curprog.Value = curprog.Maximum;
			totprog.Value = totprog.Maximum;
			curlab.Text = "Finished";

		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// Going back skips the export entirely.
			if(nd == NavigationDirection.Previous)
				return true;


			// Navigation stays disabled while ExportData runs and is re-enabled only when it
			// succeeds.
			WizButtonsDisableNext();
			WizButtonsDisablePrev();
			try
			{
				ExportData();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "Error Extracting");
				return false;
			}
			WizButtonsEnableNext();
			WizButtonsEnablePrev();

			return base.WizLeavingPage (nd);
		}

		public override string WizGetHelp()
		{
			return ("SolomonExport");
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lFin = new System.Windows.Forms.Label();
            this.curlab = new Syvetix.Controls.GPLabel();
            this.totprog = new System.Windows.Forms.ProgressBar();
            this.curprog = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lFin
            // 
            this.lFin.Location = new System.Drawing.Point(16, 8);
            this.lFin.Name = "lFin";
            this.lFin.Size = new System.Drawing.Size(480, 64);
            this.lFin.TabIndex = 7;
            this.lFin.Text = "You have now successfully completed all of the options for your E-File.  Click th" +
                "e \'Next\' button to extract the necessary data from Dynamics SL to complete the e" +
                "lectronic filing process.";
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
            // Export
            // 
            this.Controls.Add(this.lFin);
            this.Controls.Add(this.curlab);
            this.Controls.Add(this.totprog);
            this.Controls.Add(this.curprog);
            this.Name = "Export";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Click next to begin the process of gathering the necessary information from Dynam" +
                "ics SL.";
            this.WizTitle = "Collecting Information";
            this.ResumeLayout(false);

		}

	}
}
