using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.WizardControl;

namespace Syvetix.Diskette
{
	/// <summary>
	/// Summary description for DiskDone.
	/// </summary>
	public class DiskDone : WizardPage
	{
		private System.Windows.Forms.Label label1;
		
		private DisktetteSubmitterWizState ws;

		public DiskDone()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaces Next with Finish on this last page.
		/// </summary>
		public override void WizSetupPage (NavigationDirection nd)
		{
			ws = (DisktetteSubmitterWizState)this.State;

			//replace next button with finish button
			DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
		}//SetupPage

		/// <summary>
		/// Leaving in any direction reports the submission as complete and is never refused.
		/// </summary>
		public override bool WizLeavingPage(NavigationDirection nd)
		{
			//exit out
			ws.OnSubmissionComplete(true);	
			return true;		
		}//CheckDone

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(432, 120);
			this.label1.TabIndex = 0;
			this.label1.Text = "Congratulations!  You\'ve now completed all of the necessary steps to submit your " +
				"E-File to the government.  Simply send all of the materials into your reporting" +
				" agency.  Pressing \'Finish\' will take you back to the screen with all of your co" +
				"mpleted builds.";
			// 
			// DiskDone
			// 
			this.Controls.Add(this.label1);
			this.Name = "DiskDone";
			this.Size = new System.Drawing.Size(504, 280);
			this.WizDescription = " ";
			this.WizTitle = "Submission Completed";
			this.ResumeLayout(false);

		}
		#endregion

		public override string WizGetHelp()
		{
			return "FinishedSubmitter";
		}//Get Help

	}//class
}//namespace
