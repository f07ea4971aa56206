/*
 * Fills a label page from the wizard state on each setup. The mailing label is assembled from the
 * selected option's agency name and address lines. The media label is read line by line from the
 * file at MediaLabelPath. The mailing box shows "[NOT AVAILABLE]" when its trimmed text is a lone
 * comma. The media box shows it when the file is missing or has only blank lines.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;

namespace Syvetix.Diskette
{
	/// <summary>
	/// Summary description for LabelPage.
	/// </summary>
	public class LabelPage : WizardPage
	{
		private System.Windows.Forms.RichTextBox richMedia;
		private System.Windows.Forms.Label labelMedia;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labinst;
		private System.Windows.Forms.RichTextBox richMailing;

		private DisktetteSubmitterWizState disketteSubmiterWizardState;
		
		public LabelPage()
		{
			InitializeComponent();
		}

		public override string WizGetHelp()
		{
			return "LabelInfo";
		}//Get Help

		public override void WizSetupPage(NavigationDirection nd)
		{
			this.disketteSubmiterWizardState = (DisktetteSubmitterWizState)this.State;

			// Only the first setup finds the MEDIA placeholder. Later visits keep the word
			// inserted then, even if MediaText has changed.
			labinst.Text = labinst.Text.Replace("MEDIA", this.disketteSubmiterWizardState.MediaText);

			this.labelMedia.Text = this.disketteSubmiterWizardState.MediaText + " Label";

			// The box is cleared first so that re-entering the page does not append a second copy.
			// Name and Address1 are always added, so a null value still contributes an empty line.
			this.richMailing.Text = null;
			this.richMailing.Text += this.disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Name + "\r\n";
			this.richMailing.Text += this.disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address1 + "\r\n";
			//copy address 2,3 and 4 if availble
			if (disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address2 != null && 
				disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address2.Trim().Length > 0)
				this.richMailing.Text += disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address2 + "\r\n";

			// Address2 through Address4 are each added only when they are non-null and not blank.
			if (disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address3 != null && 
				disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address3.Trim().Length > 0)
				this.richMailing.Text += disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address3 + "\r\n";

			if (disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address4 != null && 
				disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address4.Trim().Length > 0)
				this.richMailing.Text += disketteSubmiterWizardState.SelectedEFileOption.AgencyInfo.Address4 + "\r\n";


			// Example: name "," and an empty Address1 give ",\r\n\r\n", which trims to "," and is
			// replaced.
			if (this.richMailing.Text != null && this.richMailing.Text.Trim() == ",")
				this.richMailing.Text = "[NOT AVAILABLE]";

			this.richMedia.Text = null;
			// When the file is missing, the failure is logged and the empty box falls through to
			// the placeholder below.
			if (File.Exists(this.disketteSubmiterWizardState.MediaLabelPath))
			{
				using (StreamReader reader = new StreamReader (this.disketteSubmiterWizardState.MediaLabelPath))
				{
					string line=null;
					// Blank and whitespace-only lines are dropped. Each kept line is followed by
					// CRLF.
					while ((line = reader.ReadLine()) != null)
					{
						//Add Data
						if (line.Trim() != string.Empty)
							richMedia.Text += line + "\r\n";
					}//while
				}//using
			}//if
			else
			{
				Logger.WriteToLog("Could not find Media Label File:" + this.disketteSubmiterWizardState.MediaLabelPath);
			}
			// Covers both a missing file and a file with no non-blank lines.
			if (richMedia.Text != null && richMedia.Text.Trim().Length == 0)
			{
				richMedia.Text = "[NOT AVAILABLE]";
			}
		}//SetupPage

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labinst = new System.Windows.Forms.Label();
			this.richMedia = new System.Windows.Forms.RichTextBox();
			this.labelMedia = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.richMailing = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// labinst
			// 
			this.labinst.Location = new System.Drawing.Point(8, 8);
			this.labinst.Name = "labinst";
			this.labinst.Size = new System.Drawing.Size(488, 80);
			this.labinst.TabIndex = 0;
			this.labinst.Text = "Below is the label for your MEDIA as well as a label for your mailing envelope.  " +
				"You may copy the text from the boxes below into a program that can print diskett" +
				"e labels (such as Microsoft Word).  ";
			// 
			// richMedia
			// 
			this.richMedia.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.richMedia.Location = new System.Drawing.Point(8, 112);
			this.richMedia.Name = "richMedia";
			this.richMedia.ReadOnly = true;
			this.richMedia.Size = new System.Drawing.Size(224, 120);
			this.richMedia.TabIndex = 1;
			this.richMedia.Text = "richTextBox1";
			// 
			// labelMedia
			// 
			this.labelMedia.Location = new System.Drawing.Point(8, 96);
			this.labelMedia.Name = "labelMedia";
			this.labelMedia.Size = new System.Drawing.Size(152, 23);
			this.labelMedia.TabIndex = 2;
			this.labelMedia.Text = "Media Label";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(264, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(121, 23);
			this.label3.TabIndex = 4;
			this.label3.Text = "Mailing Label";
			// 
			// richMailing
			// 
			this.richMailing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.richMailing.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.richMailing.Location = new System.Drawing.Point(264, 112);
			this.richMailing.Name = "richMailing";
			this.richMailing.ReadOnly = true;
			this.richMailing.Size = new System.Drawing.Size(224, 120);
			this.richMailing.TabIndex = 3;
			this.richMailing.Text = "richTextBox1";
			// 
			// LabelPage
			// 
			this.Controls.Add(this.richMailing);
			this.Controls.Add(this.richMedia);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelMedia);
			this.Controls.Add(this.labinst);
			this.Name = "LabelPage";
			this.Size = new System.Drawing.Size(504, 280);
			this.WizDescription = "Print the labels for your file and envelope.";
			this.WizTitle = "Print Labels";
			this.ResumeLayout(false);

		}
		#endregion
	}//class
}//namespace
