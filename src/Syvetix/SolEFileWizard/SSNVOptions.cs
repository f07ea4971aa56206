/*
 * Builds the wizard page for SSN verification options: a requester ID of at most four characters,
 * whether to report all employees regardless of the date range, and whether to also report
 * inactive employees. WizSetupPage copies these values from the shared SolWizardState into the
 * controls. WizLeavingPage checks the ID and writes the values back. Each Yes/No pair sits in its
 * own group box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.Controls;
using Syvetix.WizardControl;

namespace Syvetix.SolEFileWizard
{
	public class SSNVOptions : WizardPage
	{
		private System.Windows.Forms.Label lblerror;
		private System.Windows.Forms.TextBox requesterid;
		private Syvetix.Controls.GPLabel gpLabel1;
		private Syvetix.Controls.GPGroupBox gpGroupBox2;
		private System.Windows.Forms.RadioButton noinactive;
		private System.Windows.Forms.RadioButton yesinactive;
		private System.Windows.Forms.Label label1;
		private Syvetix.Controls.GPGroupBox gpGroupBox1;
		private System.Windows.Forms.RadioButton noallemps;
		private System.Windows.Forms.RadioButton yesallemps;
		private System.Windows.Forms.Label label2;
		private SolWizardState solState;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public SSNVOptions()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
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
			this.lblerror = new System.Windows.Forms.Label();
			this.requesterid = new System.Windows.Forms.TextBox();
			this.gpLabel1 = new Syvetix.Controls.GPLabel();
			this.gpGroupBox2 = new Syvetix.Controls.GPGroupBox();
			this.noinactive = new System.Windows.Forms.RadioButton();
			this.yesinactive = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.gpGroupBox1 = new Syvetix.Controls.GPGroupBox();
			this.noallemps = new System.Windows.Forms.RadioButton();
			this.yesallemps = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.gpGroupBox2.SuspendLayout();
			this.gpGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblerror
			// 
			this.lblerror.ForeColor = System.Drawing.Color.Red;
			this.lblerror.Location = new System.Drawing.Point(8, 232);
			this.lblerror.Name = "lblerror";
			this.lblerror.Size = new System.Drawing.Size(536, 32);
			this.lblerror.TabIndex = 26;
			// 
			// requesterid
			// 
			this.requesterid.Location = new System.Drawing.Point(120, 16);
			this.requesterid.MaxLength = 4;
			this.requesterid.Name = "requesterid";
			this.requesterid.Size = new System.Drawing.Size(100, 20);
			this.requesterid.TabIndex = 24;
			// 
			// gpLabel1
			// 
			this.gpLabel1.Location = new System.Drawing.Point(24, 16);
			this.gpLabel1.Name = "gpLabel1";
			this.gpLabel1.Size = new System.Drawing.Size(100, 20);
			this.gpLabel1.TabIndex = 25;
			this.gpLabel1.Text = "Requester ID";
			this.gpLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gpGroupBox2
			// 
			this.gpGroupBox2.Bordercolor = System.Drawing.Color.Empty;
			this.gpGroupBox2.Controls.Add(this.noinactive);
			this.gpGroupBox2.Controls.Add(this.yesinactive);
			this.gpGroupBox2.Controls.Add(this.label1);
			this.gpGroupBox2.Location = new System.Drawing.Point(8, 112);
			this.gpGroupBox2.Name = "gpGroupBox2";
			this.gpGroupBox2.Size = new System.Drawing.Size(520, 48);
			this.gpGroupBox2.TabIndex = 23;
			// 
			// noinactive
			// 
			this.noinactive.Checked = true;
			this.noinactive.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.noinactive.Location = new System.Drawing.Point(472, 16);
			this.noinactive.Name = "noinactive";
			this.noinactive.Size = new System.Drawing.Size(40, 16);
			this.noinactive.TabIndex = 4;
			this.noinactive.TabStop = true;
			this.noinactive.Text = "No";
			// 
			// yesinactive
			// 
			this.yesinactive.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.yesinactive.Location = new System.Drawing.Point(416, 16);
			this.yesinactive.Name = "yesinactive";
			this.yesinactive.Size = new System.Drawing.Size(48, 16);
			this.yesinactive.TabIndex = 3;
			this.yesinactive.Text = "Yes";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(376, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Would you like to additionally report employees marked as inactive in your system" +
				"?";
			// 
			// gpGroupBox1
			// 
			this.gpGroupBox1.Bordercolor = System.Drawing.Color.Empty;
			this.gpGroupBox1.Controls.Add(this.noallemps);
			this.gpGroupBox1.Controls.Add(this.yesallemps);
			this.gpGroupBox1.Controls.Add(this.label2);
			this.gpGroupBox1.Location = new System.Drawing.Point(8, 56);
			this.gpGroupBox1.Name = "gpGroupBox1";
			this.gpGroupBox1.Size = new System.Drawing.Size(520, 48);
			this.gpGroupBox1.TabIndex = 22;
			// 
			// noallemps
			// 
			this.noallemps.Checked = true;
			this.noallemps.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.noallemps.Location = new System.Drawing.Point(472, 16);
			this.noallemps.Name = "noallemps";
			this.noallemps.Size = new System.Drawing.Size(40, 16);
			this.noallemps.TabIndex = 2;
			this.noallemps.TabStop = true;
			this.noallemps.Text = "No";
			// 
			// yesallemps
			// 
			this.yesallemps.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.yesallemps.Location = new System.Drawing.Point(416, 16);
			this.yesallemps.Name = "yesallemps";
			this.yesallemps.Size = new System.Drawing.Size(48, 16);
			this.yesallemps.TabIndex = 1;
			this.yesallemps.Text = "Yes";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(366, 30);
			this.label2.TabIndex = 0;
			this.label2.Text = "Would you like to report all employees regardless of the date range previously sp" +
				"ecified?";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SSNVOptions
			// 
			this.Controls.Add(this.lblerror);
			this.Controls.Add(this.requesterid);
			this.Controls.Add(this.gpLabel1);
			this.Controls.Add(this.gpGroupBox2);
			this.Controls.Add(this.gpGroupBox1);
			this.Name = "SSNVOptions";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Enter your requester ID, mark any other additional options and click Next";
			this.WizTitle = "SSN Verification Options";
			this.gpGroupBox2.ResumeLayout(false);
			this.gpGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public override void WizSetupPage(NavigationDirection nd)
		{
			// solState is set here and later used by WizLeavingPage, so this must run before
			// leaving the page.
			solState = (SolWizardState) State;
			this.requesterid.Text = solState.SSNVRequesterID;
			this.yesallemps.Checked = solState.SSNVReportAllEmps;
			// Both buttons of each pair are set from one flag, so the pair always matches the
			// stored value.
			this.noallemps.Checked = !solState.SSNVReportAllEmps;
			this.yesinactive.Checked = solState.SSNVReportInactive;
			this.noinactive.Checked = !solState.SSNVReportInactive;
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// A whitespace-only ID counts as empty; returning false keeps the user on the page and
			// nothing is written to the state.
			if (this.requesterid.Text.Trim().Length == 0)
			{
				this.lblerror.Text = "You must enter a Requester ID.";
				return false;
			}
			// The text is stored untrimmed even though the check above trims it.
			solState.SSNVRequesterID = this.requesterid.Text;
			// Only the Yes buttons are read; the No button is simply the false case.
			solState.SSNVReportAllEmps = this.yesallemps.Checked;
			solState.SSNVReportInactive = this.yesinactive.Checked;
			return true;
		}
	}
}
