/*
 * Builds the wizard page where the user picks an annual, quarterly or other filing, confirms the
 * company name and enters a company email. On entry it takes the shared SolWizardState, clears
 * UseForms and disables Next. It then restores saved control values from PickFilingHash and loads
 * the company name and stored email from the database. Because the database load runs after the
 * restore, those two boxes always show database values. On leaving it copies the name and filing
 * type into the state, replaces the stored email row in gsOptions when one was typed, and saves
 * the control values back to the hash.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.SolEFileWizard.WizardPages.Quarterly;
using Syvetix.GSUtils;
using System.Data.SqlClient;
using System.IO;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Summary description for PickFiling.
	/// </summary>
	public class PickFiling : WizardPage
	{
		private System.Windows.Forms.TextBox compname;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rbSpecifyDateRanges;
		private System.Windows.Forms.RadioButton rbQuarterly;
		private System.Windows.Forms.RadioButton rbYearly;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox filingGroups;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label label3;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private SolWizardState solState;

		public PickFiling()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			// The cast must come first because FillCompanyName and WizLeavingPage both read the
			// connection string and company ID from solState.
			solState = (SolWizardState)State;
			solState.UseForms = false;
			WizButtonsDisableNext();

			WizardState.LoadControls(this, solState.PickFilingHash, false);
			this.FillCompanyName();
			// Called with nulls to run the check without an event; it re-enables Next once it
			// finds a checked radio button.
			rb_CheckedChanged(null,null);
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			solState.CompanyName = this.compname.Text;

			solState.FilingType = GetFilingType();

			// Save the email into the Database
			
				if (txtEmail.Text.Trim().Length > 0)
				{
					// A blank or whitespace-only email skips the database work entirely, so any
					// email already stored for the company stays as it was.
					using (SqlConnection conn = SqlUtils.GetNewConnection(solState.ConnectionString))
					{
						try
						{
							if (conn.State != System.Data.ConnectionState.Open)
								conn.Open();

							using (SqlCommand cmd = conn.CreateCommand())
							{
								cmd.CommandType = CommandType.Text;
								// @cpnyid is added once and shared by both statements; @email is
								// added only before the insert, since the delete does not use it.
								cmd.Parameters.AddWithValue("@cpnyid", solState.CompanyID);
								// Clean up any existing Emailss
								cmd.CommandText = "DELETE FROM gsOptions WHERE CompanyId = @cpnyid and [Name] = 'CompanyEmail'";
								// Deleting first means the insert below leaves a single
								// CompanyEmail row for this company instead of adding to earlier
								// ones.
								cmd.ExecuteNonQuery();
								// Insert the new email address
								cmd.CommandText = "INSERT INTO gsOptions ([CompanyId], [Name], [ValueData]) values (@cpnyid, 'CompanyEmail', @email)";
								cmd.Parameters.AddWithValue("@email", txtEmail.Text.Trim());
								cmd.ExecuteNonQuery();
							}
						}
						catch (Exception ex)
						{
							// Errors are logged and swallowed, so the controls are still saved and
							// the page still returns true and lets navigation go on.
							Logger.WriteToLog("Error saving company email", ex);
						}
					}	
				}			
			WizardState.SaveControls(this, solState.PickFilingHash, false);
			
			return true;
		}

		/// <summary>
		/// Quarterly is tested before Yearly; Other Filing, or no button checked, falls through to
		/// DateRange.
		/// </summary>
		private FilingTypes GetFilingType()
		{
			if (rbQuarterly.Checked)
			{
				return FilingTypes.Quarterly;
			}
			else if (rbYearly.Checked)
			{
				return FilingTypes.Yearly;
			}
			return FilingTypes.DateRange;
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickFiling));
			this.compname = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.rbSpecifyDateRanges = new System.Windows.Forms.RadioButton();
			this.rbQuarterly = new System.Windows.Forms.RadioButton();
			this.rbYearly = new System.Windows.Forms.RadioButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.filingGroups = new System.Windows.Forms.GroupBox();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.filingGroups.SuspendLayout();
			this.SuspendLayout();
			// 
			// compname
			// 
			this.compname.Location = new System.Drawing.Point(227, 205);
			this.compname.Name = "compname";
			this.compname.Size = new System.Drawing.Size(306, 20);
			this.compname.TabIndex = 13;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(227, 186);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(314, 19);
			this.label2.TabIndex = 12;
			this.label2.Text = "Enter your company name as it should appear on your E-File";
			// 
			// rbSpecifyDateRanges
			// 
			this.rbSpecifyDateRanges.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbSpecifyDateRanges.ForeColor = System.Drawing.Color.Black;
			this.rbSpecifyDateRanges.Location = new System.Drawing.Point(8, 68);
			this.rbSpecifyDateRanges.Name = "rbSpecifyDateRanges";
			this.rbSpecifyDateRanges.Size = new System.Drawing.Size(150, 24);
			this.rbSpecifyDateRanges.TabIndex = 15;
			this.rbSpecifyDateRanges.Tag = "Quarterly";
			this.rbSpecifyDateRanges.Text = "Other Filing";
			this.rbSpecifyDateRanges.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbQuarterly
			// 
			this.rbQuarterly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbQuarterly.Location = new System.Drawing.Point(8, 38);
			this.rbQuarterly.Name = "rbQuarterly";
			this.rbQuarterly.Size = new System.Drawing.Size(104, 24);
			this.rbQuarterly.TabIndex = 14;
			this.rbQuarterly.Tag = "Quarterly";
			this.rbQuarterly.Text = "Quarterly Filing";
			this.rbQuarterly.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbYearly
			// 
			this.rbYearly.Checked = true;
			this.rbYearly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbYearly.Location = new System.Drawing.Point(8, 8);
			this.rbYearly.Name = "rbYearly";
			this.rbYearly.Size = new System.Drawing.Size(104, 24);
			this.rbYearly.TabIndex = 11;
			this.rbYearly.TabStop = true;
			this.rbYearly.Tag = "Yearly";
			this.rbYearly.Text = "Annual Filing";
			this.rbYearly.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(202, 264);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 10;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(237, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(296, 72);
			this.label1.TabIndex = 9;
			this.label1.Text = "This wizard will assist you in building various electronic files, both tax and ot" +
				"herwise.  To begin, please select a filing type from the options below.";
			// 
			// filingGroups
			// 
			this.filingGroups.Controls.Add(this.rbQuarterly);
			this.filingGroups.Controls.Add(this.rbYearly);
			this.filingGroups.Controls.Add(this.rbSpecifyDateRanges);
			this.filingGroups.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.filingGroups.Location = new System.Drawing.Point(240, 81);
			this.filingGroups.Name = "filingGroups";
			this.filingGroups.Size = new System.Drawing.Size(200, 96);
			this.filingGroups.TabIndex = 16;
			this.filingGroups.TabStop = false;
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(227, 253);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(306, 20);
			this.txtEmail.TabIndex = 18;
			this.txtEmail.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(227, 236);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(314, 17);
			this.label3.TabIndex = 17;
			this.label3.Text = "Enter your company email";
			this.label3.Click += new System.EventHandler(this.label3_Click);
			// 
			// PickFiling
			// 
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.filingGroups);
			this.Controls.Add(this.compname);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label1);
			this.Name = "PickFiling";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Select the filing period";
			this.WizTitle = "Syvetix E-File Wizard";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.filingGroups.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void rb_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only radio buttons inside filingGroups are checked, and the first checked one
			// enables Next; if none is checked, the Next state is left unchanged.
			foreach (Control ctl in filingGroups.Controls)
			{
				RadioButton rb = ctl as RadioButton;
				if (rb != null)
				{
					if (rb.Checked)
					{
						WizButtonsEnableNext();
						return;
					}
				}
			}
			return;
		}

		private void FillCompanyName()
		{
			using (SqlConnection conn = SqlUtils.GetNewConnection(solState.ConnectionString))
			using (SqlCommand cmd = conn.CreateCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "SELECT CpnyName, Zip FROM vs_company WHERE CpnyID=@cpnyid";
				cmd.Parameters.AddWithValue("@cpnyid", solState.CompanyID);
				// ExecuteScalar returns the first column of the first row, so only CpnyName is
				// used; a missing company gives null and an empty box.
				object obj = cmd.ExecuteScalar();
				if (obj == null || obj is DBNull)
				{
					compname.Text = "";
				}
				else
				{
					compname.Text = obj.ToString();
				}

				// Go back and get the email address
				cmd.CommandText = "SELECT [ValueData] from gsOptions where [Name] = 'CompanyEmail' and [CompanyId] = @cpnyid";
				obj = cmd.ExecuteScalar();
				if (obj == null || obj is DBNull)
				{
					txtEmail.Text = "";
				}
				else
				{
					txtEmail.Text = obj.ToString();
				}
			}
		}

		public override string WizGetHelp()
		{
			return "SolomonPickType";
		}

		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		}


		private void llCompanyEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Show the companyEmailForm
			try
			{
				// Opens a new connection and passes it with the company ID to the CompanyEmail
				// dialog; any failure is only logged.
				SqlConnection conn = SqlUtils.GetNewConnection(solState.ConnectionString);	
				if (conn.State != System.Data.ConnectionState.Open)
					conn.Open();

				CompanyEmail emails = new CompanyEmail(solState.CompanyID, conn); 
				emails.ShowDialog();
			}
			catch (System.Exception ex)
			{
				Logger.WriteToLog("Error showing the company email form", ex);
			}
		}

		private void label3_Click(object sender, EventArgs e)
		{

		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{

		}

	}
}
