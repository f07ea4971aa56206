/*
 * Wizard page that shows the totals from the wrk941r worksheet table for the quarter and year
 * chosen earlier in the wizard. WizSetupPage runs FillData, which looks up the matching row, fills
 * the total labels and enables Next, and then Find941ReportLinkInSL, which works out where the
 * worksheet program lives for the link. When no row matches, the dates differ or an error occurs,
 * ShowError shows a no-data message, lists the quarters the table does hold and hides the totals,
 * leaving Next disabled. Refresh reruns FillData; leaving stores the semi-weekly choice.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using System.Diagnostics;
using System.IO;
using System.Data.SqlClient;

namespace Syvetix.SolEFileWizard
{
	public class Q941 : Syvetix.WizardControl.WizardPage
	{
		/// <summary>
		/// Taken from State in WizSetupPage; FillData and GetAvailableQuarters use its connection
		/// string and reporting period.
		/// </summary>
		private SolWizardState solState;
		private System.Windows.Forms.LinkLabel lnkRun941Report;
		private System.Windows.Forms.Label labNoData;
		private System.Windows.Forms.Label labData;
		private System.Windows.Forms.CheckBox chkSemiWeekly;
		#region Declaration
		/// <summary>
		/// Path of the worksheet program, set by Find941ReportLinkInSL and launched by the link;
		/// empty until then.
		/// </summary>
		string solPath = "";
		private System.Windows.Forms.Label lbAvailableQ;
		private System.Windows.Forms.ComboBox cbAvailableQ;
		#endregion
		private System.Windows.Forms.GroupBox grpTotals;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Each fill label is filled by FillData from the wrk941r column named after it without the
		/// fill prefix, formatted with its Tag as a numeric format string.
		/// </summary>
		private System.Windows.Forms.Label fillNbrOfEmployees;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label fillTotFedWithHeld;
		private System.Windows.Forms.Label fillTotSubjWithHold;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public Q941()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q941));
            this.lnkRun941Report = new System.Windows.Forms.LinkLabel();
            this.labNoData = new System.Windows.Forms.Label();
            this.labData = new System.Windows.Forms.Label();
            this.chkSemiWeekly = new System.Windows.Forms.CheckBox();
            this.lbAvailableQ = new System.Windows.Forms.Label();
            this.cbAvailableQ = new System.Windows.Forms.ComboBox();
            this.grpTotals = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.fillNbrOfEmployees = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.fillTotFedWithHeld = new System.Windows.Forms.Label();
            this.fillTotSubjWithHold = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpTotals.SuspendLayout();
            this.SuspendLayout();
            // 
            // lnkRun941Report
            // 
            this.lnkRun941Report.Location = new System.Drawing.Point(281, 77);
            this.lnkRun941Report.Name = "lnkRun941Report";
            this.lnkRun941Report.Size = new System.Drawing.Size(201, 23);
            this.lnkRun941Report.TabIndex = 7;
            this.lnkRun941Report.TabStop = true;
            this.lnkRun941Report.Text = "Click to run additional Tax Worksheet";
            this.lnkRun941Report.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labNoData
            // 
            this.labNoData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labNoData.ForeColor = System.Drawing.Color.Red;
            this.labNoData.Location = new System.Drawing.Point(3, 3);
            this.labNoData.Name = "labNoData";
            this.labNoData.Size = new System.Drawing.Size(526, 56);
            this.labNoData.TabIndex = 9;
            this.labNoData.Text = resources.GetString("labNoData.Text");
            this.labNoData.Visible = false;
            // 
            // labData
            // 
            this.labData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labData.Location = new System.Drawing.Point(8, 16);
            this.labData.Name = "labData";
            this.labData.Size = new System.Drawing.Size(488, 40);
            this.labData.TabIndex = 10;
            this.labData.Text = resources.GetString("labData.Text");
            // 
            // chkSemiWeekly
            // 
            this.chkSemiWeekly.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkSemiWeekly.Location = new System.Drawing.Point(16, 208);
            this.chkSemiWeekly.Name = "chkSemiWeekly";
            this.chkSemiWeekly.Size = new System.Drawing.Size(232, 24);
            this.chkSemiWeekly.TabIndex = 13;
            this.chkSemiWeekly.Text = "I am a semi-weekly depositor";
            // 
            // lbAvailableQ
            // 
            this.lbAvailableQ.AutoSize = true;
            this.lbAvailableQ.Enabled = false;
            this.lbAvailableQ.Location = new System.Drawing.Point(13, 77);
            this.lbAvailableQ.Name = "lbAvailableQ";
            this.lbAvailableQ.Size = new System.Drawing.Size(96, 13);
            this.lbAvailableQ.TabIndex = 14;
            this.lbAvailableQ.Text = "Available Quarters:";
            this.lbAvailableQ.Visible = false;
            // 
            // cbAvailableQ
            // 
            this.cbAvailableQ.Enabled = false;
            this.cbAvailableQ.FormattingEnabled = true;
            this.cbAvailableQ.Location = new System.Drawing.Point(115, 74);
            this.cbAvailableQ.Name = "cbAvailableQ";
            this.cbAvailableQ.Size = new System.Drawing.Size(156, 21);
            this.cbAvailableQ.TabIndex = 15;
            this.cbAvailableQ.Visible = false;
            // 
            // grpTotals
            // 
            this.grpTotals.Controls.Add(this.label3);
            this.grpTotals.Controls.Add(this.fillNbrOfEmployees);
            this.grpTotals.Controls.Add(this.btnRefresh);
            this.grpTotals.Controls.Add(this.label4);
            this.grpTotals.Controls.Add(this.fillTotFedWithHeld);
            this.grpTotals.Controls.Add(this.fillTotSubjWithHold);
            this.grpTotals.Controls.Add(this.label1);
            this.grpTotals.Location = new System.Drawing.Point(56, 103);
            this.grpTotals.Name = "grpTotals";
            this.grpTotals.Size = new System.Drawing.Size(380, 87);
            this.grpTotals.TabIndex = 16;
            this.grpTotals.TabStop = false;
            this.grpTotals.Text = "Totals";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 21);
            this.label3.TabIndex = 19;
            this.label3.Text = "Total Employees";
            // 
            // fillNbrOfEmployees
            // 
            this.fillNbrOfEmployees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillNbrOfEmployees.Location = new System.Drawing.Point(203, 63);
            this.fillNbrOfEmployees.Name = "fillNbrOfEmployees";
            this.fillNbrOfEmployees.Size = new System.Drawing.Size(96, 21);
            this.fillNbrOfEmployees.TabIndex = 18;
            this.fillNbrOfEmployees.Tag = "F0";
            this.fillNbrOfEmployees.Text = "label2";
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRefresh.Location = new System.Drawing.Point(301, 34);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(56, 23);
            this.btnRefresh.TabIndex = 17;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(168, 23);
            this.label4.TabIndex = 16;
            this.label4.Text = "Total Income Withheld";
            // 
            // fillTotFedWithHeld
            // 
            this.fillTotFedWithHeld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillTotFedWithHeld.Location = new System.Drawing.Point(203, 39);
            this.fillTotFedWithHeld.Name = "fillTotFedWithHeld";
            this.fillTotFedWithHeld.Size = new System.Drawing.Size(96, 23);
            this.fillTotFedWithHeld.TabIndex = 15;
            this.fillTotFedWithHeld.Tag = "C";
            this.fillTotFedWithHeld.Text = "label3";
            // 
            // fillTotSubjWithHold
            // 
            this.fillTotSubjWithHold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillTotSubjWithHold.Location = new System.Drawing.Point(203, 15);
            this.fillTotSubjWithHold.Name = "fillTotSubjWithHold";
            this.fillTotSubjWithHold.Size = new System.Drawing.Size(96, 23);
            this.fillTotSubjWithHold.TabIndex = 14;
            this.fillTotSubjWithHold.Tag = "C";
            this.fillTotSubjWithHold.Text = "label2";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 23);
            this.label1.TabIndex = 13;
            this.label1.Text = "Wages, Tips, and Other Compensation";
            // 
            // Q941
            // 
            this.Controls.Add(this.grpTotals);
            this.Controls.Add(this.cbAvailableQ);
            this.Controls.Add(this.lbAvailableQ);
            this.Controls.Add(this.chkSemiWeekly);
            this.Controls.Add(this.labNoData);
            this.Controls.Add(this.lnkRun941Report);
            this.Controls.Add(this.labData);
            this.Name = "Q941";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Below is information about the most recent 941 Quarterly Tax Worksheet that you " +
    "have run from within Dynamics SL.";
            this.WizTitle = "941 Report";
            this.grpTotals.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Opens the path computed in Find941ReportLinkInSL; any failure, including an empty or
		/// missing path, is logged and the user is told to open the report manually.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Logger.WriteToLog("Trying to open the Quarterly 941 Worksheet at path: " + solPath);
				Process.Start(solPath);
			}
			catch(Exception ex)
			{
				Logger.WriteToLog("Error while bringing up the Sol Worksheet", ex);
				MessageBox.Show("An error occured while attempting to bring up the Quarterly 941 Worksheet.  Please bring this report screen up yourself within Dynamics SL.");
			}
		}

		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			solState = (SolWizardState) State;
			FillData();
			Find941ReportLinkInSL();
		}

		/// <summary>
		/// since SL's path is absolute we have to give the user the location of the exe to copy and paste
		/// gsc core: [c:\program files\sl-07\gpgs\common\]
		/// sl path: [c:\program files\sl-07\pr\0275000.exe]
		/// </summary>
		private void Find941ReportLinkInSL()
		{
			try
			{
				// For example, a core path of C:\A\B\C becomes C:\A after both Remove calls and
				// C:\A\PR\0275000.exe after the combine. A path with fewer than two separators
				// makes Remove throw, which the catch only logs.
				string gscCorePath = GeneralProperties.GSCCorePath;
				// The last two separators are removed: the first cuts "Syvetix Center" and the
				// second cuts "Syvetix Software", leaving the Dynamics SL folder that holds PR.
				gscCorePath = gscCorePath.Remove(gscCorePath.LastIndexOf("\\"));
				gscCorePath = gscCorePath.Remove(gscCorePath.LastIndexOf("\\"));
				//don't want \common\
				gscCorePath = Path.Combine(gscCorePath, @"PR\0275000.exe");
				Logger.WriteToLog("Trying to find 941 report in the directory: " + gscCorePath);
				// When the program is absent only the link is hidden; solPath is still saved
				// below.
				if(!File.Exists(gscCorePath))
				{
					lnkRun941Report.Visible = false;
					Logger.WriteToLog("Could not find sol path relative to gsc path to launch 941 report. Looking in registry.");
				}
				else
				{
					//we have found sl path relative to their gsc core path
					Logger.WriteToLog("Found sol path to 941 report relative to gsc core path.");
				}
				Logger.WriteToLog("Saving path to 941 link: " + gscCorePath);
				solPath = gscCorePath;
			}
			catch(Exception ex)
			{
				Logger.WriteToLog("Error while trying to find the 941 link in SL.", ex);
			}
		}

		/// <summary>
		/// Always returns true, so leaving is never blocked, and the notice appears on every leave
		/// in either direction.
		/// </summary>
		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			solState.SemiWeeklyDepositor = chkSemiWeekly.Checked;
			VisualUtils.ShowInfo("Syvetix was able to extract all of the 941 information that Dynamics SL had collected, but there is still some information that the form requires that Dynamics SL did not have (Sick Pay Adjustments, the exact amount of deposits this quarter, etc.)."
				+ "  Later on in this wizard, on the screen that asks you to build your files, there will be a check box that asks if you would like to edit your data before you file.  Please check that box and look over your 941 form to ensure it is correct, filling in any missing boxes.", "941 Information Must Be Edited");
			return true;
		}

		private void GetAvailableQuarters()
		{
			string sql = "SELECT QtrEndDate FROM wrk941r";
			SqlCommand command = new SqlCommand(sql, (SqlConnection)SqlUtils.GetNewConnection(solState.ConnectionString));
			using(GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
			{
				while(reader.Read())
				{
					DateTime QEndDate = reader.GetDate("QtrEndDate");
					// Quarter from the end month: March gives 3/3 = 1, December 12/3 = 4; a month
					// of 1 or 2 gives 0, which is shown as 4.
					int quatersOption = (QEndDate.Month/3) ==  0 ? 4 : (QEndDate.Month/3);
					int yearOption = QEndDate.Year;
					object itemToAdd = "Quarter: " + quatersOption.ToString() + "  Year: " + yearOption.ToString();
					// Items are strings, so Contains compares by value and repeated rows appear
					// once.
					if(!cbAvailableQ.Items.Contains(itemToAdd))
						cbAvailableQ.Items.Add(itemToAdd);
				}
			}

			if( cbAvailableQ.Items.Count > 0 ) cbAvailableQ.SelectedIndex = 0;

			lbAvailableQ.Visible = true;
			lbAvailableQ.Enabled = true;
			cbAvailableQ.Visible = true;
			cbAvailableQ.Enabled = true;

		}

		/// <summary>
		/// Next is disabled first and re-enabled only at the end of a successful read, so any early
		/// return or exception leaves it off.
		/// </summary>
		private void FillData()
		{
			WizButtonsDisableNext();
			chkSemiWeekly.Checked = solState.SemiWeeklyDepositor;

			try
			{
				//first we have to find exactly which company has the 941 information
				using(SqlConnection cnn = SqlUtils.GetNewConnection(solState.ConnectionString) as SqlConnection)
				using(SqlCommand sqlCommand = new SqlCommand())
				{
					sqlCommand.Connection = cnn;
					sqlCommand.CommandType = CommandType.Text;
					sqlCommand.CommandText = "SELECT CpnyID FROM GLSetup";
					string MCpnyid = (string)sqlCommand.ExecuteScalar();
					// Matches rows for this company or with a blank company ID, for the exact
					// quarter end date.
					string preSql = @"SELECT * FROM wrk941r WHERE (CpnyID=@CompanyID"; 
					preSql += " OR CpnyID = ''";
					preSql += ") ";
					preSql += "and QtrEndDate=@QtrEndDate";
					sqlCommand.CommandText = preSql;
					sqlCommand.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
					Logger.WriteToLog("Obtaining myQEnd date...");
					// Quarter end is the last day of month quarter*3: quarter 2 of 2014 gives
					// month 6 and 30 days, June 30 2014.
					DateTime myQEnd = new DateTime(solState.ReportingYear, solState.ReportingQuarter * 3,
						DateTime.DaysInMonth(solState.ReportingYear,
						solState.ReportingQuarter*3));
					Logger.WriteToLog("myQEnd date = " + myQEnd.ToString());
					sqlCommand.Parameters.AddWithValue("@QtrEndDate", myQEnd);

					// The count form of the query decides whether to narrow: more than one match
					// adds a company-name LIKE filter; either way only the first row is read
					// below.
					sqlCommand.CommandText = SqlUtils.GetCountSql(preSql);
					Logger.WriteToLog("941 count sql:" + sqlCommand.CommandText);
					if(SqlUtils.ExecuteScalarInt(sqlCommand) > 1)
					{
						preSql += " AND GLCpnyName like @CompanyName";
						sqlCommand.CommandText = preSql;
						sqlCommand.Parameters.AddWithValue("@CompanyName", "%" + solState.CompanyName.Trim() + "%");
						Logger.WriteToLog("GLCpnyName: " + solState.CompanyName.Trim());
					}
					else
					{
						sqlCommand.CommandText = preSql;
					}
					Logger.WriteToLog("Looking for 941 info using this sql: " + sqlCommand.CommandText);
					using(GSSqlDataReader reader = (GSSqlDataReader)sqlCommand.ExecuteReader())
					{
						if(!reader.Read())
						{
							//can't find info from wrk941r (potentially because qtr doesn't match
							//up with the period in question
							Logger.WriteToLog("Can not find any 941 info.");
							ShowError();
							return;
						}

						Logger.WriteToLog("Obtaining theirQEnd...");
						DateTime theirQEnd = reader.GetDate("QtrEndDate");
						Logger.WriteToLog("Comparing theirQEnd to myQEnd: theirs(" 
							+ theirQEnd.ToString() + "), mine(" + myQEnd.ToString() +  ")");
						if(theirQEnd != myQEnd)
						{
							Logger.WriteToLog("Can only find 941 info from the wrong qEnd: " +
								theirQEnd.ToShortDateString() + " vs. " + myQEnd.ToShortDateString());
							ShowError();
							return;
						}

						//I know there has to be something better but i can't seem to find it
						foreach(Control current in this.Controls)
						{
							if(current.Name == "grpTotals" && current is GroupBox)
							{
								foreach(Control malCtrl in current.Controls)
								{
									if(malCtrl is Label && malCtrl.Name.StartsWith("fill"))
									{
										malCtrl.Visible = true;
										((Label)malCtrl).Text = decimal.Parse(reader.GetString(((Label)malCtrl).Name.Replace("fill", ""))).ToString((string)((Label)malCtrl).Tag);
										Logger.WriteToLog(String.Format("Updating label:{0} with value:{1}", ((Label)malCtrl).Name, ((Label)malCtrl).Text));
									}
								}
							}
						}
					}				
				}
				// Reached only after a matching row was read; hides the quarter picker and error
				// text an earlier failed attempt may have shown.
				cbAvailableQ.Visible = false;
				lbAvailableQ.Visible = false;
				cbAvailableQ.Enabled = false;
				lbAvailableQ.Enabled = false;
				labNoData.Visible = false;
				labData.Visible = true;
				WizButtonsEnableNext();
			}
			catch( Exception ex)
			{
				Logger.WriteToLog(ex, "Unexpected error while getting 941");
				ShowError();
			}
		}

		/// <summary>
		/// Hides the three totals after listing the quarters the table holds; a failure while
		/// listing is logged so the rest still runs.
		/// </summary>
		private void ShowError()
		{
			labNoData.Visible = true;
			labData.Visible = false;
			try
			{
				GetAvailableQuarters();
			}
			catch( Exception ex)
			{
				Logger.WriteToLog(ex, "Unexpected error while getting available 941 quarters");
			}
			fillNbrOfEmployees.Visible = false;
			fillTotFedWithHeld.Visible = false;
			fillTotSubjWithHold.Visible = false;
		}
		/// <summary>
		/// Reruns the whole lookup, so the worksheet can be run elsewhere and reloaded here without
		/// leaving the page.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			FillData();
		}

		public override string WizGetHelp()
		{
			return "Solomon941";
		}

	}
}
