/*
 * Wizard page for choosing a filing date range and which file types to create, kept in the shared
 * SolWizardState. WizSetupPage restores the dates and checkboxes; when no beginning date was
 * saved, it defaults to the last 14 days. The preset radio buttons overwrite both pickers. Every
 * checkbox change runs ValidateCheckBoxes, which enables Next only while at least one file type is
 * checked. WizLeavingPage refuses a start later than the end by showing laberr; otherwise it
 * writes everything back to the state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.Controls;
using Syvetix.GSUtils;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Summary description for PickDates.
	/// </summary>
	public class PickDates : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.CheckBox cbNewHire;
		private System.Windows.Forms.DateTimePicker startdate;
		private System.Windows.Forms.Label laberr;
		private System.Windows.Forms.CheckBox cbSSNV;
		private System.Windows.Forms.CheckBox cb401k;
		private System.Windows.Forms.DateTimePicker enddate;
		private Syvetix.Controls.GPGroupBox gpGroupBox1;
		private System.Windows.Forms.RadioButton rdThisQuarter;
		private System.Windows.Forms.RadioButton rdLastPay;
		private System.Windows.Forms.RadioButton rdLastTwoPay;
		private System.Windows.Forms.RadioButton rdLastQuarter;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Assigned in WizSetupPage and read again in WizLeavingPage.
		/// </summary>
		private SolWizardState solState;
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.Windows.Forms.CheckBox cbADP;
		private System.ComponentModel.Container components = null;

		public PickDates()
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
			this.cbNewHire = new System.Windows.Forms.CheckBox();
			this.startdate = new System.Windows.Forms.DateTimePicker();
			this.laberr = new System.Windows.Forms.Label();
			this.cbSSNV = new System.Windows.Forms.CheckBox();
			this.cb401k = new System.Windows.Forms.CheckBox();
			this.enddate = new System.Windows.Forms.DateTimePicker();
			this.gpGroupBox1 = new Syvetix.Controls.GPGroupBox();
			this.rdThisQuarter = new System.Windows.Forms.RadioButton();
			this.rdLastPay = new System.Windows.Forms.RadioButton();
			this.rdLastTwoPay = new System.Windows.Forms.RadioButton();
			this.rdLastQuarter = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
            this.cbADP = new System.Windows.Forms.CheckBox();
			this.gpGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbNewHire
			// 
			this.cbNewHire.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbNewHire.Location = new System.Drawing.Point(24, 124);
			this.cbNewHire.Name = "cbNewHire";
			this.cbNewHire.Size = new System.Drawing.Size(104, 24);
			this.cbNewHire.TabIndex = 26;
			this.cbNewHire.Text = "New Hire";
			this.cbNewHire.CheckedChanged += new System.EventHandler(this.cb_AnyChange);
			// 
			// startdate
			// 
			this.startdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.startdate.Location = new System.Drawing.Point(120, 12);
			this.startdate.Name = "startdate";
			this.startdate.Size = new System.Drawing.Size(104, 20);
			this.startdate.TabIndex = 24;
			// 
			// laberr
			// 
			this.laberr.ForeColor = System.Drawing.Color.Red;
			this.laberr.Location = new System.Drawing.Point(24, 224);
			this.laberr.Name = "laberr";
			this.laberr.Size = new System.Drawing.Size(512, 48);
			this.laberr.TabIndex = 30;
			this.laberr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSSNV
			// 
			this.cbSSNV.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbSSNV.Location = new System.Drawing.Point(24, 188);
			this.cbSSNV.Name = "cbSSNV";
			this.cbSSNV.Size = new System.Drawing.Size(110, 24);
			this.cbSSNV.TabIndex = 28;
			this.cbSSNV.Text = "SSN Verification";
			this.cbSSNV.CheckedChanged += new System.EventHandler(this.cb_AnyChange);
			// 
			// cb401k
			// 
			this.cb401k.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb401k.Location = new System.Drawing.Point(24, 156);
			this.cb401k.Name = "cb401k";
			this.cb401k.Size = new System.Drawing.Size(104, 24);
			this.cb401k.TabIndex = 27;
			this.cb401k.Text = "401(k)";
			this.cb401k.CheckedChanged += new System.EventHandler(this.cb_AnyChange);
			// 
			// enddate
			// 
			this.enddate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.enddate.Location = new System.Drawing.Point(120, 52);
			this.enddate.Name = "enddate";
			this.enddate.Size = new System.Drawing.Size(104, 20);
			this.enddate.TabIndex = 25;
			// 
			// gpGroupBox1
			// 
			this.gpGroupBox1.Bordercolor = System.Drawing.Color.FromArgb(((System.Byte)(123)), ((System.Byte)(158)), ((System.Byte)(189)));
			this.gpGroupBox1.Controls.Add(this.rdThisQuarter);
			this.gpGroupBox1.Controls.Add(this.rdLastPay);
			this.gpGroupBox1.Controls.Add(this.rdLastTwoPay);
			this.gpGroupBox1.Controls.Add(this.rdLastQuarter);
			this.gpGroupBox1.Controls.Add(this.label1);
			this.gpGroupBox1.Location = new System.Drawing.Point(272, 12);
			this.gpGroupBox1.Name = "gpGroupBox1";
			this.gpGroupBox1.Size = new System.Drawing.Size(200, 136);
			this.gpGroupBox1.TabIndex = 29;
			// 
			// rdThisQuarter
			// 
			this.rdThisQuarter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdThisQuarter.Location = new System.Drawing.Point(8, 104);
			this.rdThisQuarter.Name = "rdThisQuarter";
			this.rdThisQuarter.Size = new System.Drawing.Size(138, 24);
			this.rdThisQuarter.TabIndex = 10;
			this.rdThisQuarter.Text = "This Quarter";
			this.rdThisQuarter.CheckedChanged += new System.EventHandler(this.rdThisQuarter_CheckedChanged);
			// 
			// rdLastPay
			// 
			this.rdLastPay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdLastPay.Location = new System.Drawing.Point(8, 32);
			this.rdLastPay.Name = "rdLastPay";
			this.rdLastPay.Size = new System.Drawing.Size(104, 24);
			this.rdLastPay.TabIndex = 7;
			this.rdLastPay.Text = "Last Week";
			this.rdLastPay.CheckedChanged += new System.EventHandler(this.rdLastPay_CheckedChanged);
			// 
			// rdLastTwoPay
			// 
			this.rdLastTwoPay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdLastTwoPay.Location = new System.Drawing.Point(8, 56);
			this.rdLastTwoPay.Name = "rdLastTwoPay";
			this.rdLastTwoPay.Size = new System.Drawing.Size(138, 24);
			this.rdLastTwoPay.TabIndex = 8;
			this.rdLastTwoPay.Text = "Last Two Weeks";
			this.rdLastTwoPay.CheckedChanged += new System.EventHandler(this.rdLastTwoPay_CheckedChanged);
			// 
			// rdLastQuarter
			// 
			this.rdLastQuarter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdLastQuarter.Location = new System.Drawing.Point(8, 80);
			this.rdLastQuarter.Name = "rdLastQuarter";
			this.rdLastQuarter.Size = new System.Drawing.Size(138, 24);
			this.rdLastQuarter.TabIndex = 9;
			this.rdLastQuarter.Text = "Last Quarter";
			this.rdLastQuarter.CheckedChanged += new System.EventHandler(this.rdLastQuarter_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 16);
			this.label1.TabIndex = 14;
			this.label1.Text = "Choose Preset Filing Periods";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(94, 17);
			this.label2.TabIndex = 31;
			this.label2.Text = "Start Date";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 54);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(94, 17);
			this.label3.TabIndex = 32;
			this.label3.Text = "End Date";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(22, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(94, 17);
			this.label4.TabIndex = 33;
			this.label4.Text = "Type of files:";
			// 
			// cbADP
			// 
            this.cbADP.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbADP.Location = new System.Drawing.Point(272, 188);
            this.cbADP.Name = "cbADP";
            this.cbADP.Size = new System.Drawing.Size(110, 24);
            this.cbADP.TabIndex = 34;
            this.cbADP.Text = "ADP File";
			this.cbADP.Visible = false;
			this.cbADP.CheckedChanged += new System.EventHandler(this.cb_AnyChange);
			// 
			// PickDates
			// 
            this.Controls.Add(this.cbADP);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbNewHire);
			this.Controls.Add(this.startdate);
			this.Controls.Add(this.laberr);
			this.Controls.Add(this.cbSSNV);
			this.Controls.Add(this.cb401k);
			this.Controls.Add(this.enddate);
			this.Controls.Add(this.gpGroupBox1);
			this.Name = "PickDates";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Choose which file(s) you want to create and the date rang to use.";
			this.WizTitle = "Other Filings";
			this.gpGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void WizSetupPage(NavigationDirection nd)
		{
			solState = (SolWizardState) this.State;
			
			// DateTime.MinValue marks a range that was never saved.
			if (solState.BeginningDate == DateTime.MinValue)
			{
				enddate.Value = DateTime.Now;
				startdate.Value = DateTime.Now.AddDays(-14);
			}
			else
			{
				enddate.Value = solState.EndingDate;
				startdate.Value = solState.BeginningDate;
			}

			// A value change here fires CheckedChanged, so ValidateCheckBoxes updates Next to
			// match the restored selection.
			cb401k.Checked = solState.Report401k;
			cbNewHire.Checked = solState.ReportNewHire;
			cbSSNV.Checked = solState.ReportSSNV;
			
			// For these two parent company IDs only, cbADP is shown and pre-checked. Checking it
			// also enables Next through cb_AnyChange.
			if (solState.RegistrationInfo.ParentCompanyID == 17467 || solState.RegistrationInfo.ParentCompanyID == 14638)
			{
				cbADP.Visible = true;
                cbADP.Checked = true;
			}
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// Compares full DateTime values including time of day, because the presets and
			// defaults set times taken from DateTime.Now.
			if (startdate.Value > enddate.Value)
			{
				this.laberr.Text = "The start date cannot be later than the end date.  Fix the date range and click Next.";
				// Returns before saving, so the state keeps its previous range and file choices.
				return false;
			}
			// Clears any error message left from an earlier rejected attempt.
			this.laberr.Text = string.Empty;

			solState.BeginningDate = startdate.Value;
			solState.EndingDate = enddate.Value;
			solState.ReportSSNV = cbSSNV.Checked;
			solState.ReportNewHire = cbNewHire.Checked;
			solState.Report401k = cb401k.Checked;
            solState.ADPFiling = cbADP.Checked;

			return true;
		}

		private void ValidateCheckBoxes ()
		{
			// business rule - at least one check box must be selected
			if (cb401k.Checked || cbSSNV.Checked || cbNewHire.Checked || cbADP.Checked)
			{
				// Called from every checkbox's CheckedChanged through cb_AnyChange.
				WizButtonsEnableNext();
			}
			else
			{
				WizButtonsDisableNext();
			}
		}

		private void rdLastPay_CheckedChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if (rdLastPay.Checked) 
				{
					startdate.Value= DateTime.Now.AddDays(-7);
					enddate.Value= DateTime.Now;
				}
			}
			catch (Exception ex) 
			{
				// Errors from setting a picker, such as a value outside its MinDate/MaxDate, are
				// logged instead of propagating.
				Logger.WriteToLog(ex, "Error setting date rage");
			}
		}

		private void rdLastTwoPay_CheckedChanged(object sender, System.EventArgs e)
		{
			
			try 
			{
				if (rdLastTwoPay.Checked) 
				{
					startdate.Value = DateTime.Now.AddDays(-14);
					enddate.Value = DateTime.Now;
				}
			}
			catch (Exception ex) 
			{
				Logger.WriteToLog(ex, "Error setting date rage");
			}
		}

		private void rdLastQuarter_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdLastQuarter.Checked)
			{
                int yr;
				int q;
				int m;
				int d;

                // get the last Quarter
                yr = DateTime.Now.Year;
				// q counts the quarters completed before the current month. Month 5 gives 7/3-1 =
				// 1; month 2 gives 4/3-1 = 0.
				q = (DateTime.Now.Month + 2) / 3 - 1;

				// m is the last month of the previous quarter. Zero means that quarter is the
				// fourth quarter of last year, so m becomes 12 and the year drops by one.
				m = q * 3;
				if (m == 0) 
				{
					m = 12;
					yr--;
				}

				// Quarter-ending months 3 and 12 have 31 days; months 6 and 9 have 30.
				d = 30;
				if (m == 3 || m == 12)
					d = 31;

				// Starts on day 1 of month m-2. For example, m = 6 gives month 4 day 1 through
				// month 6 day 30.
				startdate.Value = new DateTime(yr, (m - 2), 1);
				enddate.Value = new DateTime(yr, m, d);
			}
		}

		private void rdThisQuarter_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdThisQuarter.Checked)
			{
				// This Quarter;
				int yr;
				int q;
				int m;
				int d;

				yr = DateTime.Now.Year;
				// q is the current quarter, 1 to 4. Month 8 gives 10/3 = 3 and m = 9, so the range
				// is month 7 day 1 through month 9 day 30; no year rollover is needed.
				q = (DateTime.Now.Month + 2) / 3;
				m = q * 3;
				d = 30;

				if (m == 3 || m == 12)
					d = 31;

				startdate.Value = new DateTime(yr, (m - 2), 1);
				enddate.Value = new DateTime(yr, m, d);
			}
		}

		/// <summary>
		/// Shared CheckedChanged handler for all four file-type checkboxes.
		/// </summary>
		private void cb_AnyChange(object sender, EventArgs e)
		{
			ValidateCheckBoxes();
		}
	}
}
