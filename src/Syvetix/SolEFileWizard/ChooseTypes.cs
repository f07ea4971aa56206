/*
 * Wizard page where the user picks a reporting quarter and year and which quarterly filings (SUTA,
 * local W-2, 941) to produce, all kept in the shared SolWizardState. WizSetupPage rebuilds the
 * year and quarter lists, restores or defaults the selection, and runs chk_AnyChange to decide
 * whether Next is enabled; every checkbox and combo change runs it again. WizLeavingPage writes
 * the choices back to the state and, for 941 filings from 2013 on, queries the database to decide
 * whether to block, warn or proceed. A normally hidden button empties the 941 worksheet table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using System.Data.SqlClient;

namespace Syvetix.SolEFileWizard
{
	public class ChooseTypes : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.CheckBox chklocalw2;
		private System.Windows.Forms.CheckBox chksuta;
		private System.Windows.Forms.ComboBox quarter;
		private System.Windows.Forms.ComboBox year;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Cast from the wizard's State in WizSetupPage; WizLeavingPage and the clear button depend
		/// on that having run first.
		/// </summary>
		SolWizardState solState;
        private CheckBox cb941;
        /// <summary>
        /// Hidden by the designer; WizSetupPage shows it only when the registration's parent
        /// company ID equals the fixed value checked there.
        /// </summary>
        private Button btnClear941Data;
		private System.ComponentModel.Container components = null;

		public ChooseTypes()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.chklocalw2 = new System.Windows.Forms.CheckBox();
            this.chksuta = new System.Windows.Forms.CheckBox();
            this.quarter = new System.Windows.Forms.ComboBox();
            this.year = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb941 = new System.Windows.Forms.CheckBox();
            this.btnClear941Data = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chklocalw2
            // 
            this.chklocalw2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chklocalw2.Location = new System.Drawing.Point(32, 152);
            this.chklocalw2.Name = "chklocalw2";
            this.chklocalw2.Size = new System.Drawing.Size(248, 24);
            this.chklocalw2.TabIndex = 13;
            this.chklocalw2.Text = "Local W-2 (Quarterly Local Withholding)";
            this.chklocalw2.CheckedChanged += new System.EventHandler(this.chk_AnyChange);
            // 
            // chksuta
            // 
            this.chksuta.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chksuta.Location = new System.Drawing.Point(32, 120);
            this.chksuta.Name = "chksuta";
            this.chksuta.Size = new System.Drawing.Size(248, 24);
            this.chksuta.TabIndex = 15;
            this.chksuta.Text = "SUTA (State Unemployment Insurance)";
            this.chksuta.CheckedChanged += new System.EventHandler(this.chk_AnyChange);
            // 
            // quarter
            // 
            this.quarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quarter.Location = new System.Drawing.Point(96, 14);
            this.quarter.Name = "quarter";
            this.quarter.Size = new System.Drawing.Size(121, 21);
            this.quarter.TabIndex = 12;
            this.quarter.SelectedIndexChanged += new System.EventHandler(this.chk_AnyChange);
            // 
            // year
            // 
            this.year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.year.Location = new System.Drawing.Point(96, 45);
            this.year.Name = "year";
            this.year.Size = new System.Drawing.Size(80, 21);
            this.year.TabIndex = 11;
            this.year.SelectedIndexChanged += new System.EventHandler(this.chk_AnyChange);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(32, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 24);
            this.label1.TabIndex = 16;
            this.label1.Text = "Quarter";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(32, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 23);
            this.label2.TabIndex = 17;
            this.label2.Text = "Year";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(32, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 23);
            this.label3.TabIndex = 18;
            this.label3.Text = "Types of files";
            // 
            // cb941
            // 
            this.cb941.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cb941.Location = new System.Drawing.Point(32, 184);
            this.cb941.Name = "cb941";
            this.cb941.Size = new System.Drawing.Size(248, 24);
            this.cb941.TabIndex = 19;
            this.cb941.Text = "941 (Quarterly Federal Withholding)";
            this.cb941.CheckedChanged += new System.EventHandler(this.chk_AnyChange);
            // 
            // btnClear941Data
            // 
            this.btnClear941Data.Location = new System.Drawing.Point(32, 225);
            this.btnClear941Data.Name = "btnClear941Data";
            this.btnClear941Data.Size = new System.Drawing.Size(144, 23);
            this.btnClear941Data.TabIndex = 20;
            this.btnClear941Data.Text = "Clear 941 Data";
            this.btnClear941Data.UseVisualStyleBackColor = true;
            this.btnClear941Data.Visible = false;
            this.btnClear941Data.Click += new System.EventHandler(this.btnClear941Data_Click);
            // 
            // ChooseTypes
            // 
            this.Controls.Add(this.btnClear941Data);
            this.Controls.Add(this.cb941);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chklocalw2);
            this.Controls.Add(this.chksuta);
            this.Controls.Add(this.quarter);
            this.Controls.Add(this.year);
            this.Name = "ChooseTypes";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Use this screen to select the quarter, year, and filing types that you wish to fi" +
    "le.";
            this.WizTitle = "Filing Type and Period";
            this.ResumeLayout(false);

		}
		#endregion

		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			solState = (SolWizardState) State;
            Logger.WriteToLog(String.Format("Clear 941 data button is visible? {0}", btnClear941Data.Visible));
            // Visibility is only ever set to true here, so once shown it stays shown for this page
            // instance.
            if(solState.RegistrationInfo.ParentCompanyID == 16139) {
                btnClear941Data.Visible = true;
            }
			// Set up controls based on the state
			WizButtonsDisableNext();
			FillYearAndQuarter();
			// A positive quarter means an earlier visit stored a choice; quarter N maps to list
			// index N-1. If the stored year is not in the list, the year stays at index 0.
			if (solState.ReportingQuarter>0)
			{
				quarter.SelectedIndex = solState.ReportingQuarter -1;
				int yearIndex = year.Items.IndexOf(solState.ReportingYear);
				if (yearIndex >= 0) year.SelectedIndex = yearIndex;
			}
			else
			{
				// Defaults to the quarter before the current one by integer division: in May, 5/3
				// = 1, decremented to 0, selects Jan/Feb/Mar of the current year; in February, 2/3
				// = 0 becomes -1, which wraps to Oct/Nov/Dec with year index 1, the previous year.
				int currentQuarter = DateTime.Now.Month / 3;
				year.SelectedIndex=0;
				currentQuarter--;
				if(currentQuarter == -1)
				{
					currentQuarter=3;
					year.SelectedIndex = 1;
				}
				quarter.SelectedIndex = currentQuarter;
			}
			chksuta.Checked = solState.ReportSUTA;
			chklocalw2.Checked = solState.ReportQuarterlyLocalW2;

			// Called directly because setting Checked to its existing value raises no event, and
			// Next was disabled above.
			this.chk_AnyChange(null,null);
			
		}

		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			// Year items are ints, so the shown text parses back to the year; quarter index 0-3 is
			// stored as 1-4.
			solState.ReportingYear = int.Parse(year.Text);
			solState.ReportingQuarter = quarter.SelectedIndex + 1;
			solState.ReportSUTA = chksuta.Checked;
			solState.ReportQuarterlyLocalW2 = chklocalw2.Checked;
            solState.ReportQuarterly941 = cb941.Checked;
            //Check to see if the wrk941r table has new columns if we 
            //need to validate more than just the 
            //first and second records (or add on to those records).
            const string wrk941WithNewColumnsSQL =
                "if exists (select 1 from information_schema.columns where table_name like 'wrk941r' and column_name like 'TotAdlMedWagesTips') begin select 'True' end else begin select 'False' end ";

            //Check to see if any employees are subject to the additional medicare tax; if none are subject
            //then we can just fill 5d with zeroes.
            const string employeeSubjectsToAdditionalMedicareTaxSQL =
                "if exists ( select * from earnded where calyr = @CalendarYear and earndedid = 'FED6' and YtdRptEarnSubjDed > 200000 and QtdRptEarnSubjDed0{0} > 0) begin select 'True' end else begin select 'False' end ";

            //only 941's reported year >= 2013 require this check.
            if (solState.ReportingYear >= 2013 && solState.ReportQuarterly941) {

                bool wrk941WithNewColumns = false;
                var subjectToMedicareTax = false;
                // The quarter fills the column suffix: quarter 3 gives 3 - 1 = 2, so the query
                // tests QtdRptEarnSubjDed02.
                var subjectToMedicareTaxSql = String.Format(employeeSubjectsToAdditionalMedicareTaxSQL, solState.ReportingQuarter - 1);
                using (var sl = new SqlConnection(solState.ConnectionString)) {
                    sl.Open();
                    // One command runs both queries on the same open connection; the year
                    // parameter is added only before the second query, the only one that uses it.
                    using (var cmd = new SqlCommand(wrk941WithNewColumnsSQL, sl)) {
                        // Each query returns 'True' or 'False' as text; if parsing fails the flag
                        // stays false and the failure is only logged.
                        if (!Boolean.TryParse(cmd.ExecuteScalar().ToString(), out wrk941WithNewColumns)) {
                            Logger.WriteToLog("Sql to check for new 941 columns failed.");
                        }
                        cmd.CommandText = subjectToMedicareTaxSql;
                        cmd.Parameters.AddWithValue("@CalendarYear", solState.ReportingYear);
                        if (!Boolean.TryParse(cmd.ExecuteScalar().ToString(), out subjectToMedicareTax)) {
                            Logger.WriteToLog("Sql to check for whether or not any employees are subject to additional medicare tax failed.");
                        }
                    }
                }
                
                // Without the new columns: if any employee is subject, returning false keeps the
                // user on this page; otherwise a warning is shown and the wizard moves on.
                if (!wrk941WithNewColumns) {
                    if (subjectToMedicareTax) {
                        MessageBox.Show("The IRS added new line items to the 941 for reporting additional Medicare Tax on high earners. This is a result of the Patient Protection and Affordable Care Act and the form 941 changes went into effect in first quarter 2013. Dynamics SL released a patch to account for these changes that you have not yet applied. Since some of your employees appear to be subject to this additional tax, the 941 form generated from Dynamics’ information is invalid and is not suitable for reporting. Please close the Tax Filing Center, apply the latest Dynamics patch, and then restart the 941 reporting process.", "Error");
                        return false;
                    }
                    MessageBox.Show("The IRS added new line items to the 941 for reporting additional Medicare Tax on high earners. This is a result of the Patient Protection and Affordable Care Act and the form 941 changes went into effect in first quarter 2013. Dynamics SL released a patch to account for these changes that you have not yet applied. Since none of your employees appear to be subject to this additional tax we have $0-filled the new line (5d) and you may continue, but you should apply the latest Dynamics patches at your earliest convenience.", "Patch Warning");
                }
            }
			return true;
		}

		/// <summary>
		/// Quarter items are in calendar order so index = quarter - 1. Years run from the current
		/// year down through seven earlier ones, then 1999: for 2015 the list is 2015 to 2008 plus
		/// 1999, nine entries.
		/// </summary>
		private void FillYearAndQuarter()
		{
			quarter.Items.Clear();
			quarter.Items.Add("Jan / Feb / Mar");
			quarter.Items.Add("Apr / May / Jun");
			quarter.Items.Add("Jul / Aug / Sep");
			quarter.Items.Add("Oct / Nov / Dec");			
			int currentYear = DateTime.Now.Year;
			year.Items.Clear();
			for(int ii=currentYear; ii > currentYear - 8; ii--)
			{
				year.Items.Add(ii);
			}
			//add 1999 since some filers have old W2 information q4 1999 that was never optionally
			//uploaded and we can't open up years previous
			year.Items.Add(1999);
			if(year.Items.Count>0) year.SelectedIndex = 0;
		}

		/// <summary>
		/// Shared handler for every checkbox and both combos: Next stays disabled unless a year and
		/// quarter are shown and at least one checkbox directly on the page is checked.
		/// </summary>
		private void chk_AnyChange(object sender, System.EventArgs ea)
		{
			WizButtonsDisableNext();
			if(year.Text =="" || quarter.Text == "") return;
			foreach(Control ctrl in this.Controls)
			{
				CheckBox ch = ctrl as CheckBox;
				if(ch != null)
				{
					if(ch.Checked)
					{
						WizButtonsEnableNext();
						break;
					}
				}
			}
		}

		public override string WizGetHelp()
		{
			return "SolomonQuarter";
		}

        /// <summary>
        /// Deletes every row of wrk941r through the current connection string and logs the affected
        /// row count; any exception is logged only, with nothing shown to the user.
        /// </summary>
        private void btnClear941Data_Click(object sender, EventArgs e) {
            try {
                Logger.WriteToLog("Deleting from SL 941 table");
                using (var cnn = SqlUtils.GetNewConnection(solState.ConnectionString))
                using (var cmd = new SqlCommand()) {
                    cmd.Connection = cnn;
                    cmd.CommandText = "DELETE FROM wrk941r";
                    Logger.WriteToLog(cmd.ExecuteNonQuery().ToString() + " rows were affected");
                }
            } catch (Exception ex) {
                Logger.WriteToLog("Error trying to clear 941 table for welvavex", ex);
            }
        }
	}
}
