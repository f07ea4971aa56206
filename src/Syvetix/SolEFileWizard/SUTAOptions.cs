/*
 * Collects State Unemployment filing options on a wizard page: three yes/no questions, a
 * non-profit flag, a CA SDI deduction code, and which earning codes count as tips. WizSetupPage
 * casts the shared wizard state into solState, loads both tip lists and the SDI combo from the
 * database, and sets the radio buttons from the state. WizLeavingPage writes the choices back to
 * that state and rewrites the stored tip codes for the company. The Add and Remove buttons move
 * selected codes between the two sorted lists, and the link opens a SpecialInfo editor on a
 * per-company file whose rows are then copied into the database. solState is assigned only in
 * WizSetupPage, so WizLeavingPage and the link handler depend on it having run first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Syvetix.WizardControl;
using Syvetix.GSUtils;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Summary description for SUTAOptions.
	/// </summary>
	public class SUTAOptions : WizardPage
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rbPayPeriodYes;
		private System.Windows.Forms.RadioButton rbPayPeriodNo;
		private System.Windows.Forms.RadioButton rbNonWageNo;
		private System.Windows.Forms.RadioButton rbNonWageYes;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Earning codes not marked as tips; together with lbTips it holds each loaded code once,
		/// since the buttons only move items between the two lists.
		/// </summary>
		private System.Windows.Forms.ListBox lbEarningAvail;
		private System.Windows.Forms.ListBox lbTips;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		/// <summary>
		/// Shared wizard state, read on setup and written on leaving; it is null until WizSetupPage
		/// runs.
		/// </summary>
		private SolWizardState solState;
		private System.Windows.Forms.LinkLabel specialinfo;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rbPensionNo;
		private System.Windows.Forms.RadioButton rbPensionYes;
		// The non-wage and pension pairs each have a panel of their own, so that each question
		// keeps its answer (radio buttons of one container clear each other).
		private System.Windows.Forms.Panel pnlNonWage;
		private System.Windows.Forms.Panel pnlPension;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox gbNonProfit;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rbNoNonProfit;
		private System.Windows.Forms.RadioButton rbYesNonProfit;
        private Label label7;
        private ComboBox cbSDICode;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SUTAOptions()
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlNonWage = new System.Windows.Forms.Panel();
            this.pnlPension = new System.Windows.Forms.Panel();
            this.rbPayPeriodNo = new System.Windows.Forms.RadioButton();
            this.rbPayPeriodYes = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rbNonWageNo = new System.Windows.Forms.RadioButton();
            this.rbNonWageYes = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbEarningAvail = new System.Windows.Forms.ListBox();
            this.lbTips = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.specialinfo = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbPensionNo = new System.Windows.Forms.RadioButton();
            this.rbPensionYes = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.gbNonProfit = new System.Windows.Forms.GroupBox();
            this.rbNoNonProfit = new System.Windows.Forms.RadioButton();
            this.rbYesNonProfit = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbSDICode = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbNonProfit.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.pnlPension.Controls.Add(this.rbPensionNo);
            this.pnlPension.Controls.Add(this.rbPensionYes);
            this.pnlPension.Location = new System.Drawing.Point(368, 56);
            this.pnlPension.Size = new System.Drawing.Size(96, 19);
            this.groupBox1.Controls.Add(this.pnlPension);
            this.groupBox1.Controls.Add(this.rbPayPeriodNo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.rbPayPeriodYes);
            this.pnlNonWage.Controls.Add(this.rbNonWageNo);
            this.pnlNonWage.Location = new System.Drawing.Point(368, 35);
            this.pnlNonWage.Size = new System.Drawing.Size(96, 19);
            this.groupBox1.Controls.Add(this.pnlNonWage);
            this.groupBox1.Controls.Add(this.label1);
            this.pnlNonWage.Controls.Add(this.rbNonWageYes);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(16, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 82);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // rbPayPeriodNo
            // 
            this.rbPayPeriodNo.Checked = true;
            this.rbPayPeriodNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbPayPeriodNo.Location = new System.Drawing.Point(416, 14);
            this.rbPayPeriodNo.Name = "rbPayPeriodNo";
            this.rbPayPeriodNo.Size = new System.Drawing.Size(48, 19);
            this.rbPayPeriodNo.TabIndex = 2;
            this.rbPayPeriodNo.TabStop = true;
            this.rbPayPeriodNo.Text = "No";
            // 
            // rbPayPeriodYes
            // 
            this.rbPayPeriodYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbPayPeriodYes.Location = new System.Drawing.Point(368, 13);
            this.rbPayPeriodYes.Name = "rbPayPeriodYes";
            this.rbPayPeriodYes.Size = new System.Drawing.Size(48, 19);
            this.rbPayPeriodYes.TabIndex = 1;
            this.rbPayPeriodYes.Text = "Yes";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Would you like your pay periods to be recalculated?";
            // 
            // rbNonWageNo
            // 
            this.rbNonWageNo.Checked = true;
            this.rbNonWageNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbNonWageNo.Location = new System.Drawing.Point(48, 0);
            this.rbNonWageNo.Name = "rbNonWageNo";
            this.rbNonWageNo.Size = new System.Drawing.Size(48, 19);
            this.rbNonWageNo.TabIndex = 4;
            this.rbNonWageNo.TabStop = true;
            this.rbNonWageNo.Text = "No";
            // 
            // rbNonWageYes
            // 
            this.rbNonWageYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbNonWageYes.Location = new System.Drawing.Point(0, 0);
            this.rbNonWageYes.Name = "rbNonWageYes";
            this.rbNonWageYes.Size = new System.Drawing.Size(48, 19);
            this.rbNonWageYes.TabIndex = 3;
            this.rbNonWageYes.Text = "Yes";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(360, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Would you like to include non-wage income?";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "Available Earning Codes";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(232, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "Tip Earning Codes";
            // 
            // lbEarningAvail
            // 
            this.lbEarningAvail.Location = new System.Drawing.Point(16, 144);
            this.lbEarningAvail.Name = "lbEarningAvail";
            this.lbEarningAvail.Size = new System.Drawing.Size(120, 108);
            this.lbEarningAvail.Sorted = true;
            this.lbEarningAvail.TabIndex = 4;
            // 
            // lbTips
            // 
            this.lbTips.Location = new System.Drawing.Point(232, 144);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(120, 108);
            this.lbTips.Sorted = true;
            this.lbTips.TabIndex = 5;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(144, 168);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add ->";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(144, 216);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(72, 23);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Text = "<- Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // specialinfo
            // 
            this.specialinfo.Location = new System.Drawing.Point(13, 256);
            this.specialinfo.Name = "specialinfo";
            this.specialinfo.Size = new System.Drawing.Size(504, 16);
            this.specialinfo.TabIndex = 8;
            this.specialinfo.TabStop = true;
            this.specialinfo.Text = "Click here to edit special information that is not otherwise included in this wi" +
                "zard.";
            this.specialinfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.specialinfo_LinkClicked);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbSDICode);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(17, 81);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(504, 40);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            // 
            // rbPensionNo
            // 
            this.rbPensionNo.Checked = true;
            this.rbPensionNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbPensionNo.Location = new System.Drawing.Point(48, 0);
            this.rbPensionNo.Name = "rbPensionNo";
            this.rbPensionNo.Size = new System.Drawing.Size(48, 19);
            this.rbPensionNo.TabIndex = 4;
            this.rbPensionNo.TabStop = true;
            this.rbPensionNo.Text = "No";
            // 
            // rbPensionYes
            // 
            this.rbPensionYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbPensionYes.Location = new System.Drawing.Point(0, 0);
            this.rbPensionYes.Name = "rbPensionYes";
            this.rbPensionYes.Size = new System.Drawing.Size(48, 19);
            this.rbPensionYes.TabIndex = 3;
            this.rbPensionYes.Text = "Yes";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(360, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Would you like to include pensions in your SUTA totals?";
            // 
            // gbNonProfit
            // 
            this.gbNonProfit.Controls.Add(this.rbNoNonProfit);
            this.gbNonProfit.Controls.Add(this.rbYesNonProfit);
            this.gbNonProfit.Controls.Add(this.label6);
            this.gbNonProfit.Location = new System.Drawing.Point(366, 137);
            this.gbNonProfit.Name = "gbNonProfit";
            this.gbNonProfit.Size = new System.Drawing.Size(155, 116);
            this.gbNonProfit.TabIndex = 10;
            this.gbNonProfit.TabStop = false;
            this.gbNonProfit.Text = "Non-Profit Company";
            // 
            // rbNoNonProfit
            // 
            this.rbNoNonProfit.Checked = true;
            this.rbNoNonProfit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbNoNonProfit.Location = new System.Drawing.Point(76, 72);
            this.rbNoNonProfit.Name = "rbNoNonProfit";
            this.rbNoNonProfit.Size = new System.Drawing.Size(48, 19);
            this.rbNoNonProfit.TabIndex = 6;
            this.rbNoNonProfit.TabStop = true;
            this.rbNoNonProfit.Text = "No";
            // 
            // rbYesNonProfit
            // 
            this.rbYesNonProfit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbYesNonProfit.Location = new System.Drawing.Point(28, 72);
            this.rbYesNonProfit.Name = "rbYesNonProfit";
            this.rbYesNonProfit.Size = new System.Drawing.Size(48, 19);
            this.rbYesNonProfit.TabIndex = 5;
            this.rbYesNonProfit.Text = "Yes";
            this.rbYesNonProfit.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(133, 26);
            this.label6.TabIndex = 0;
            this.label6.Text = "Is this filing for a non-profit\r\ncompany?";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(336, 16);
            this.label7.TabIndex = 11;
            this.label7.Text = "Select the local code that you use to represent CA SDI:";
            // 
            // cbSDICode
            // 
            this.cbSDICode.FormattingEnabled = true;
            this.cbSDICode.Location = new System.Drawing.Point(358, 13);
            this.cbSDICode.Name = "cbSDICode";
            this.cbSDICode.Size = new System.Drawing.Size(121, 21);
            this.cbSDICode.TabIndex = 12;
            // 
            // SUTAOptions
            // 
            this.Controls.Add(this.gbNonProfit);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.specialinfo);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lbTips);
            this.Controls.Add(this.lbEarningAvail);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Name = "SUTAOptions";
            this.Size = new System.Drawing.Size(618, 457);
            this.WizDescription = "Select any options that you would like to be applied to your State Unemployment f" +
                "iling.";
            this.WizTitle = "Additional SUTA Options";
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.gbNonProfit.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region WizardPage implementation
		/// <summary>
		/// Initialize the page before being shown to the user.
		/// </summary>
		/// <param name="nd">Direction user used to get to this page.</param>
		public override void WizSetupPage(NavigationDirection nd)
		{
			//cast state to local reference
			solState = (SolWizardState)State;

			//fill the list of available tips
			FillTips();

			//fill the combo box with DedId's that are type T (for tax)
            using (SqlConnection conn = SqlUtils.GetNewConnection(solState.ConnectionString))
            {
                using (SqlCommand selectCom = new SqlCommand("", conn))
                {
                    cbSDICode.Items.Clear();
                    // Only tax-type deductions for the reporting year are offered, listed once
                    // each and in DedId order.
                    string sql = "select distinct DedId from Deduction WHERE DedType = 'T' and CalYr = @CalYr order by DedId";
                    using (SqlCommand com = new SqlCommand(sql, conn))
                    {
                        com.Parameters.AddWithValue("@CalYr", solState.ReportingYear);
                        using (GSSqlDataReader rs = (GSSqlDataReader)com.ExecuteReader())
                        {
                            while (rs.Read())
                            {
                                // Values are trimmed, so a padded DedId shows without its trailing
                                // spaces.
                                cbSDICode.Items.Add(rs.GetString("DedId").Trim());
                            }
                        }
                    }
                }
            }

            // Setting Text rather than selecting an item lets a saved code show even when it is
            // not in the loaded list, since the combo keeps the default editable drop-down style.
            cbSDICode.Text = solState.CASDICode;
			// Both buttons of each pair are set explicitly, so every pair shows exactly the stored
			// answer whatever was checked before.
			rbNonWageYes.Checked = solState.IncludeNonWage;
			rbNonWageNo.Checked = !solState.IncludeNonWage;
			rbPayPeriodYes.Checked = solState.RecalculatePayPeriods;
			rbPayPeriodNo.Checked = !solState.RecalculatePayPeriods;
			rbPensionYes.Checked = solState.IncludePensionInSUTA;
			rbPensionNo.Checked = !solState.IncludePensionInSUTA;
			rbYesNonProfit.Checked = solState.NonProfitSutaFiling;
			rbNoNonProfit.Checked = !solState.NonProfitSutaFiling;
		}
		/// <summary>
		/// Get ready to leave this page
		/// </summary>
		/// <param name="nd">Direction we're going in</param>
		/// <returns>true/false to say if we should go to the specified page.</returns>
		public override bool WizLeavingPage(NavigationDirection nd)
		{
			//save the tips
			SaveTipCodes();

			//save the options
			solState.IncludeNonWage = rbNonWageYes.Checked;
			// Only the Yes buttons are read; No is taken as the complement of Yes.
			solState.RecalculatePayPeriods = rbPayPeriodYes.Checked;
			solState.IncludePensionInSUTA = rbPensionYes.Checked;
			solState.NonProfitSutaFiling = rbYesNonProfit.Checked;
            solState.CASDICode = cbSDICode.Text;

            // The state is already saved at this point, and the page returns true either way, so
            // this message only informs and never blocks navigation.
            if (solState.NonProfitSutaFiling)
            {
				MessageBox.Show( "In order to complete the Non-Profit SUTA filing please perform the following tasks:\r\n\r\n1. Run the W-2 Calculation for all of the employees that are to be included in the SUTA filing.\r\n\r\n2. Run the Unemployment Tax Worksheet for all of the states that will be included in the filing.", "Non-Profit SUTA Filing", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

			//success
			return true;
		}
		#endregion

		/// <summary>
		/// Fill up the list of available tips.
		/// </summary>
		private void FillTips()
		{
			Logger.WriteToLog("I am filling up tips now... CompanyID=" + solState.CompanyID + 
				" WorkingCompanyID=" + solState.WorkingCompanyID);

            using (SqlConnection conn = SqlUtils.GetNewConnection(solState.ConnectionString))
            {
                using (SqlCommand com = new SqlCommand("", conn))
                {
                    lbEarningAvail.Items.Clear();
                    lbTips.Items.Clear();
                    //	query the database for the list of tip codes
                    com.CommandText = "SELECT id FROM earntype WHERE ETType IN ('T', 'A') AND (CpnyID=@Comp1 OR CpnyID=@Comp2)";
                    com.Parameters.Clear();
                    com.Parameters.AddWithValue("@Comp1", solState.CompanyID);
                    com.Parameters.AddWithValue("@Comp2", solState.WorkingCompanyID);
                    using (SqlDataReader sdr = com.ExecuteReader())
                    {
                        while (sdr.Read())
                        {
                            string fillTip = sdr.GetString(0);
                            // The two company IDs can yield the same code (for example when both
                            // IDs are equal, every row comes back twice), so each code is added
                            // only once.
                            if ((!lbEarningAvail.Items.Contains(fillTip)))
                            {
                                Logger.WriteToLog("Adding a tip code: " + fillTip);
                                lbEarningAvail.Items.Add(fillTip);
                            }
                        }
                    }

                    com.CommandType = CommandType.Text;
                    // Saved tip assignments are looked up by CompanyID alone.
                    com.CommandText = "SELECT TipID FROM gsSutaTips WHERE CompanyID=@CompanyID";
                    com.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                    com.Parameters.AddWithValue("@CompanyID1", solState.WorkingCompanyID);
                    using (SqlDataReader sdrTips = com.ExecuteReader())
                    {
                        while (sdrTips.Read())
                        {
                            string currTip = sdrTips.GetString(0);
                            // A saved code moves to the tip list only if it is still an available
                            // earning code; otherwise it is not shown, and SaveTipCodes will not
                            // write it back when the page is left.
                            if ((lbEarningAvail.Items.Contains(currTip)) && (!lbTips.Items.Contains(currTip)))
                            {
                                Logger.WriteToLog("Adding an already assigned tip code:" + currTip);
                                lbEarningAvail.Items.Remove(currTip);
                                lbTips.Items.Add(currTip);
                            }
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Save the list of tips.
		/// </summary>
		private void SaveTipCodes()
		{
            // Replaces the company's tip rows with exactly the current contents of lbTips: all
            // rows for CompanyID are deleted, then one row is inserted per listed code, so an
            // empty list leaves no rows.
            using (SqlConnection conn = SqlUtils.GetNewConnection(solState.ConnectionString))
            {
                //Create command to execute on the selected database.
                using (SqlCommand com = new SqlCommand())
                {
                    com.Connection = conn;
                    com.CommandType = CommandType.Text;
                    com.CommandText = "DELETE FROM gsSutaTips WHERE CompanyID=@CompanyID";
                    com.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                    com.ExecuteNonQuery();
                    foreach (string s in lbTips.Items)
                    {
                        com.CommandText = "INSERT INTO gsSutaTips(CompanyID, TipID) VALUES(@CompanyID, @TipCode)";
                        // Parameters are cleared on each pass because the same command is reused
                        // for every insert.
                        com.Parameters.Clear();
                        com.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                        com.Parameters.AddWithValue("@TipCode", s);
                        com.ExecuteNonQuery();
                    }
                }
            }
		}

		/// <summary>
		/// Moves the selected available codes into the tip list, which, being sorted, places each
		/// one in order.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			//loop through all the selected items and move them to the tips
			for (int i = 0; i < lbEarningAvail.Items.Count; i++)
			{
				if (lbEarningAvail.SelectedIndices.Contains(i))
				{
					string s = (string)lbEarningAvail.Items[i];
					lbEarningAvail.Items.RemoveAt(i);
					lbTips.Items.Add(s);
					// After RemoveAt, the next item shifts into index i, so i is stepped back to
					// examine that item instead of skipping it.
					i--;
				}
			}
		}

		/// <summary>
		/// Mirror of btnAdd_Click, moving selected tip codes back to the available list, with the
		/// same index step-back after each removal.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			//loop through all the selected items and move them to the available
			for (int i = 0; i < lbTips.Items.Count; i++)
			{
				if (lbTips.SelectedIndices.Contains(i))
				{
					string s = (string)lbTips.Items[i];
					lbTips.Items.RemoveAt(i);
					lbEarningAvail.Items.Add(s);
					i--;
				}
			}
		}

		/// <summary>
		/// Lets the user edit extra filing data in a file under the data directory, then copies
		/// that file's rows into gsSpecialInfo; any exception in these steps is logged and the
		/// cursor is reset.
		/// </summary>
		private void specialinfo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				//make sure the CA SPECIALINFO file exists, limitations in the tool require me
				//to work this way
				string agiInstallDir = GeneralProperties.GSCDataDirectory;
				// Ensures a trailing backslash, e.g. "C:\Data" becomes "C:\Data\"; an empty
				// directory string throws here and is handled by the outer catch.
				agiInstallDir = agiInstallDir[agiInstallDir.Length-1]=='\\'?agiInstallDir:agiInstallDir+"\\";

				// Each company gets its own folder named by CompanyID under the data directory.
				string companyAGIdir = agiInstallDir + solState.CompanyID + "\\";

				if (!Directory.Exists(companyAGIdir)) Directory.CreateDirectory(companyAGIdir);
				// A new file is seeded with a "CompanyID" header and the company's ID; an existing
				// file is left as it is so earlier edits are kept.
				if (!File.Exists(companyAGIdir + "SpecialInfo.dat"))
				{
					StreamWriter sw = new StreamWriter(companyAGIdir + "SpecialInfo.dat");
					sw.WriteLine("CompanyID");
					sw.WriteLine(solState.CompanyID);
					sw.Close();
				}

				//get into the tool
				string[] args = new string[]{companyAGIdir + "SpecialInfo.dat", "36", 
												companyAGIdir + "SpecialInfo.dat", "false"};
				// The same file path is passed as both the first and third argument.
				SpecialInfo wnd = new SpecialInfo(args);
				Cursor = Cursors.Default;
				// The dialog is modal, so the file is read back only after the editor closes.
				wnd.ShowDialog();
				Cursor = Cursors.WaitCursor;

				//save the edited information to the database
				string sql = "DELETE FROM gsSpecialInfo WHERE CompanyID=@CompanyID";
                // All of the company's rows are deleted first, so the table ends up matching the
                // file's valid lines.
                using (SqlConnection conn = SqlUtils.GetNewConnection(solState.ConnectionString))
                {
                    using (SqlCommand insCmd = conn.CreateCommand())
                    {
                        insCmd.CommandType = CommandType.Text;
                        insCmd.CommandText = sql;
                        insCmd.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                        insCmd.ExecuteNonQuery();

                        using (StreamReader sr = new StreamReader(companyAGIdir + "SpecialInfo.dat"))
                        {
                            // The first line is the header and is skipped.
                            sr.ReadLine();	//read the header
                            string line = string.Empty;
                            while (null != (line = sr.ReadLine()))
                            {
                                string[] fields = line.Split("\t".ToCharArray());
                                // Only lines with exactly six tab-separated fields are stored; the
                                // first field is not used, and the company ID comes from the
                                // wizard state instead.
                                if (fields.Length != 6)
                                {
                                    Logger.WriteToLog("While reading SpecialInfo.dat an invalid line with " +
                                        fields.Length.ToString() + " columns was encountered.  Line: " + line);
                                    continue;
                                }

                                sql =
                                    "INSERT INTO GSSPECIALINFO (CompanyID, Jurisdiction, MagMediaType, FieldName, Length, ValueDate) " +
                                    "VALUES(@CompanyID, @Jurisdiction, @MagMediaType, @FieldName, @Length, @ValueDate)";
                                insCmd.CommandText = sql;
                                insCmd.Parameters.Clear();
                                insCmd.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                                insCmd.Parameters.AddWithValue("@Jurisdiction", fields[1]);
                                insCmd.Parameters.AddWithValue("@MagMediaType", fields[2]);
                                insCmd.Parameters.AddWithValue("@FieldName", fields[3]);
                                insCmd.Parameters.AddWithValue("@Length", fields[4]);
                                insCmd.Parameters.AddWithValue("@ValueDate", fields[5]);

                                // Each insert has its own try, so one failing row is logged and
                                // the remaining lines are still processed.
                                try
                                {
                                    insCmd.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    Logger.WriteToLog(ex, "Unable to insert the following SQL into the GSSPECIALINFO table.  SQL: " + sql);
                                }
                            }
                        }
                    }
                }
				
				Cursor = Cursors.Default;
			}
			catch (Exception oue)
			{
				Logger.WriteToLog(oue, "Error attempting to start Special Info.");
			}
			// Resets the cursor on both the success and the error path.
			Cursor = Cursors.Default;
		}
		public override string WizGetHelp()
		{
			// Key passed to the wizard's help system for this page.
			return "SolomonAdvancedSUTA";
		}

		private void radioButton2_CheckedChanged( object sender, System.EventArgs e )
		{
		
		}
	}
}
