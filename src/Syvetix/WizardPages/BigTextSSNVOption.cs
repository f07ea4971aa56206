/*
 * Wizard page that explains the optional employee identity verification and records the user's
 * answer in the stand-alone filer state. WizLoadState keeps the state object, and WizLeavingPage
 * writes the radio choice back into it. The factory then reads that choice to route the next page
 * and to decide whether to offer verification again.
 */
using System;

namespace Syvetix.WizardPages
{
	public class BigTextSSNVOption : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton radYes;
		private System.Windows.Forms.RadioButton radNever;
		private System.Windows.Forms.RadioButton radNo;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by WizLoadState and used by WizLeavingPage, so loading must happen first.
		/// </summary>
		private Syvetix.StandAloneFiler.StandAloneFilerWizardState ws;

		public BigTextSSNVOption()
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.radYes = new System.Windows.Forms.RadioButton();
			this.radNever = new System.Windows.Forms.RadioButton();
			this.radNo = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(528, 48);
			this.label1.TabIndex = 0;
			this.label1.Text = "Would you like to take this opportunity to verify the identity of your employees?" +
				"  Syvetix can cross-reference names, SSNs, and birthdates with the Social Secu" +
				"rity Administration\'s records in order to confirm that you have valid informatio" +
				"n for each of the employees being reported.  This optional service works as foll" +
				"ows:";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(56, 160);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(480, 32);
			this.label2.TabIndex = 1;
			this.label2.Text = "3.  Syvetix will detect the following errors: Invaild SSN, Incorrect SSN, Inc" +
				"orrect Name, Incorrect Birthday, Incorrect Gender.  The entire process normally " +
				"takes under ten minutes.";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(56, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(480, 28);
			this.label3.TabIndex = 2;
			this.label3.Text = "1.  Syvetix will verify your employee information and give a categorized summ" +
				"ary of how many mismatches were found.  This service is at absolutely no charge." +
				"";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(56, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(480, 56);
			this.label4.TabIndex = 3;
			this.label4.Text = "2.  If there are inconsistancies between your information and the SSA\'s records, y" +
				"ou will then be given the option to pay for a complete report on these discrepan" +
				"cies.  This report will contain a listing of each employee and the problem.  You" +
				" will be given a cost of this report and will not be charged until you agree to " +
				"payment and provide a digital signature.";
			// 
			// radYes
			// 
			this.radYes.Checked = true;
			this.radYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radYes.Location = new System.Drawing.Point(8, 208);
			this.radYes.Name = "radYes";
			this.radYes.Size = new System.Drawing.Size(376, 24);
			this.radYes.TabIndex = 4;
			this.radYes.TabStop = true;
			this.radYes.Text = "Yes, please perform a free verification of my employee information.";
			// 
			// radNever
			// 
			this.radNever.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radNever.Location = new System.Drawing.Point(8, 256);
			this.radNever.Name = "radNever";
			this.radNever.Size = new System.Drawing.Size(376, 24);
			this.radNever.TabIndex = 5;
			this.radNever.Text = "No, do not verify my employee information now and never ask me again.";
			// 
			// radNo
			// 
			this.radNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radNo.Location = new System.Drawing.Point(8, 232);
			this.radNo.Name = "radNo";
			this.radNo.Size = new System.Drawing.Size(376, 24);
			this.radNo.TabIndex = 6;
			this.radNo.Text = "No, do not verify my employee information at this time.";
			// 
			// SSNVOptionBigText
			// 
			this.Controls.Add(this.radNo);
			this.Controls.Add(this.radNever);
			this.Controls.Add(this.radYes);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "SSNVOptionBigText";
			this.Size = new System.Drawing.Size(544, 312);
			this.StateName = "StandAloneFilerWizardState";
			this.WizDescription = "Read the information below to decide if you wish to verify the identity of your e" +
				"mployees.";
			this.WizTitle = "Employee Identity Verification";
			this.ResumeLayout(false);

		}
		#endregion
		#region WizardNavigation
		public override string WizGetHelp()
		{
			return "SSNOption";
		}

		public override void WizLoadState(Syvetix.WizardControl.WizardState state)
		{
			try
			{
				base.WizLoadState (state);
				ws = (Syvetix.StandAloneFiler.StandAloneFilerWizardState)state;
			} 
			catch(Exception e)
			{
				Syvetix.GSUtils.Logger.WriteToLog(e,"Error in WizLoadState of StandaloneFiler SSNOption");
			}
		}

		/// <summary>
		/// Runs for either direction and always allows leaving. Yes sets DefaultVerificationChoice,
		/// Never sets NeverAskAgain, and No leaves both false.
		/// </summary>
		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			ws.DefaultVerificationChoice = radYes.Checked;
			ws.NeverAskAgain = radNever.Checked;
			return true;
		}
		#endregion
	}
}
