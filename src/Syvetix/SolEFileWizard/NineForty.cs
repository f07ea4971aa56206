/*
 * Asks a single yes-or-no question and keeps the answer in the shared wizard state as one flag.
 * Setup copies the stored flag onto the two radio buttons, and leaving the page writes back
 * whether Yes is checked.
 */
using System;
using System.Windows.Forms;
using Syvetix.WizardControl;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// 940 (FUTA) options: whether all of the taxable FUTA wages were excluded from state
	/// unemployment tax (Form 940, line 9), which the 940 export reads as FUTATaxAllIncrease.
	/// </summary>
	public class NineForty : WizardPage
	{
		private Syvetix.Controls.GPGroupBox gpGroupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton yesallincrease;
		private System.Windows.Forms.RadioButton noallincrease;
		private SolWizardState solState;

		public NineForty()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.gpGroupBox1 = new Syvetix.Controls.GPGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.yesallincrease = new System.Windows.Forms.RadioButton();
			this.noallincrease = new System.Windows.Forms.RadioButton();
			this.gpGroupBox1.SuspendLayout();
			this.SuspendLayout();
			this.gpGroupBox1.Controls.Add(this.noallincrease);
			this.gpGroupBox1.Controls.Add(this.yesallincrease);
			this.gpGroupBox1.Controls.Add(this.label1);
			this.gpGroupBox1.Location = new System.Drawing.Point(16, 16);
			this.gpGroupBox1.Name = "gpGroupBox1";
			this.gpGroupBox1.Size = new System.Drawing.Size(512, 48);
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(366, 36);
			this.label1.Text = "Were ALL of the taxable FUTA wages you paid excluded from state unemployment tax (Form 940, line 9)?";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.yesallincrease.Location = new System.Drawing.Point(400, 16);
			this.yesallincrease.Name = "yesallincrease";
			this.yesallincrease.Size = new System.Drawing.Size(48, 16);
			this.yesallincrease.Text = "Yes";
			this.noallincrease.Location = new System.Drawing.Point(456, 16);
			this.noallincrease.Name = "noallincrease";
			this.noallincrease.Size = new System.Drawing.Size(48, 16);
			this.noallincrease.Text = "No";
			this.Controls.Add(this.gpGroupBox1);
			this.Name = "NineForty";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Answer the question below about your FUTA wages and click Next.";
			this.WizTitle = "940 (FUTA) Options";
			this.gpGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			// Cached because WizLeavingPage reads the flag through this field and does not fetch
			// State again, so leaving depends on setup having run first.
			solState = (SolWizardState)State;
			this.yesallincrease.Checked = solState.FUTATaxAllIncrease;
			this.noallincrease.Checked = !solState.FUTATaxAllIncrease;
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			solState.FUTATaxAllIncrease = this.yesallincrease.Checked;
			return true;
		}
	}
}
