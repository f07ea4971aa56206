/*
 * A wizard page that shows the 1099 TCC and the under-threshold choice from the shared
 * SolWizardState when entered, and writes both back when left. WizSetupPage must run before
 * WizLeavingPage, because it is what sets solState. Leaving is refused while the code is
 * malformed, and lblerror shows why.
 */
using System;
using System.Windows.Forms;
using Syvetix.WizardControl;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// 1099 basics: the IRS Transmitter Control Code (TCC) the 1099 e-file is sent under, and
	/// whether vendors paid less than the reporting threshold are included.
	/// </summary>
	public class Ten99BasicInfo : WizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tcc;
		private Syvetix.Controls.GPGroupBox gpGroupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton yesunder;
		private System.Windows.Forms.RadioButton nounder;
		private System.Windows.Forms.Label lblerror;
		private SolWizardState solState;

		public Ten99BasicInfo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.tcc = new System.Windows.Forms.TextBox();
			this.gpGroupBox1 = new Syvetix.Controls.GPGroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.yesunder = new System.Windows.Forms.RadioButton();
			this.nounder = new System.Windows.Forms.RadioButton();
			this.lblerror = new System.Windows.Forms.Label();
			this.gpGroupBox1.SuspendLayout();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 16);
			this.label1.Text = "Transmitter Control Code (TCC) from the IRS";
			this.tcc.Location = new System.Drawing.Point(264, 16);
			this.tcc.MaxLength = 5;
			this.tcc.Name = "tcc";
			this.tcc.Size = new System.Drawing.Size(64, 20);
			this.gpGroupBox1.Controls.Add(this.nounder);
			this.gpGroupBox1.Controls.Add(this.yesunder);
			this.gpGroupBox1.Controls.Add(this.label2);
			this.gpGroupBox1.Location = new System.Drawing.Point(16, 48);
			this.gpGroupBox1.Name = "gpGroupBox1";
			this.gpGroupBox1.Size = new System.Drawing.Size(512, 48);
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(366, 36);
			this.label2.Text = "Would you like to include vendors whose payments are below the 1099 reporting threshold?";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.yesunder.Location = new System.Drawing.Point(400, 16);
			this.yesunder.Name = "yesunder";
			this.yesunder.Size = new System.Drawing.Size(48, 16);
			this.yesunder.Text = "Yes";
			this.nounder.Location = new System.Drawing.Point(456, 16);
			this.nounder.Name = "nounder";
			this.nounder.Size = new System.Drawing.Size(48, 16);
			this.nounder.Text = "No";
			this.lblerror.ForeColor = System.Drawing.Color.Red;
			this.lblerror.Location = new System.Drawing.Point(16, 104);
			this.lblerror.Name = "lblerror";
			this.lblerror.Size = new System.Drawing.Size(512, 32);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tcc);
			this.Controls.Add(this.gpGroupBox1);
			this.Controls.Add(this.lblerror);
			this.Name = "Ten99BasicInfo";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Enter your Transmitter Control Code and choose which vendors to report.";
			this.WizTitle = "1099 Information";
			this.gpGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			// The cast expects the wizard's State to be a SolWizardState; until this line runs,
			// solState is null.
			solState = (SolWizardState)State;
			this.tcc.Text = solState.Ten99TCCNumber;
			this.yesunder.Checked = solState.Ten99IncludeUnderThreshhold;
			this.nounder.Checked = !solState.Ten99IncludeUnderThreshhold;
		}

		/// <summary>
		/// A TCC is five letters and digits; it may be left blank when the 1099s are not e-filed with the IRS.
		/// </summary>
		public override bool WizLeavingPage(NavigationDirection nd)
		{
			string code = this.tcc.Text.Trim().ToUpper();
			// The code is trimmed and upper-cased before the test, so " ab12c " passes and is
			// stored as "AB12C". "AB12" fails, and blank passes and is stored as "".
			if (code.Length != 0 && (code.Length != 5 || !System.Text.RegularExpressions.Regex.IsMatch(code, "^[A-Z0-9]{5}$")))
			{
				this.lblerror.Text = "A Transmitter Control Code has 5 letters and numbers.";
				return false;
			}
			solState.Ten99TCCNumber = code;
			// The two buttons share a group box and setup checks exactly one of them, so reading
			// yesunder alone is enough.
			solState.Ten99IncludeUnderThreshhold = this.yesunder.Checked;
			return true;
		}

		public override string WizGetHelp()
		{
			return "1099Source";
		}
	}
}
