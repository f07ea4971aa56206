/*
 * Shows manual-submission instructions as HTML in an embedded browser and offers a link that saves
 * a copy of the electronic output file. Setup fetches the instructions for the state's AtlasID and
 * submission type, wraps them in HTML tags when needed, substitutes the reporting date, and sends
 * every later navigation to a separate browser process. The saved flag is set only by a successful
 * copy. Leaving the page asks for confirmation when no copy was saved, then marks the submission
 * complete through the shared state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;
using Syvetix.GSUtils;

namespace Syvetix.Diskette
{
	/// <summary>
	/// Summary description for PTSInstructions.
	/// </summary>
	public class PTSInstructions : WizardPage
	{
		/// <summary>
		/// Set on each setup and read by the save link, so setup must run before that link is used.
		/// </summary>
		private Syvetix.StandAloneFiler.FilingInfo filingInfo;
		private System.Windows.Forms.LinkLabel lnkSaveCopy;
		private SaveFileDialog sfd;
		private Syvetix.StandAloneFiler.EFileOption eFileOption;
		private bool saved;
		private System.Windows.Forms.WebBrowser wbInstructions;

		private DisktetteSubmitterWizState disketteSubmitterWizardState;

		public PTSInstructions()
		{
			InitializeComponent();
			// The designer text is replaced, and a single link is placed over "Click here": it
			// starts at that phrase's IndexOf and is 10 characters long. The link carries no
			// LinkData, so a click takes the save-file branch of generic_LinkClicked.
			this.lnkSaveCopy.Links.Clear();
			string text = "Click here";
			this.lnkSaveCopy.Text = string.Format("Before submitting your return manually, you must {0} of your electronic file.", text);
			this.lnkSaveCopy.Links.Add(this.lnkSaveCopy.Text.IndexOf(text), text.Length);
		}//PTSInstructions

		public override string WizGetHelp()
		{
			return "PTSInstructions";
		}//WizGetHelp
		
		public override void WizSetupPage(NavigationDirection nd)
		{
			this.disketteSubmitterWizardState = (DisktetteSubmitterWizState)this.State;
			this.filingInfo = this.disketteSubmitterWizardState.FilingInfo;

			string instructions = 
				GSSubmitterUtils.PeldaRel.GetAtlasFilingOrPaymentInstructions("SERVICE_KEY_PLACEHOLDER",
				disketteSubmitterWizardState.AtlasID.ToString(),
				disketteSubmitterWizardState.SubmissionType);

			// Loads an empty page before the HTML below is set.
			this.wbInstructions.Navigating -= new WebBrowserNavigatingEventHandler(webBrowser_Navigating);
			// The Navigating handler is detached before this, so the blank-page load is not
			// cancelled and sent to iexplore. It is reattached only after DocumentText is set.
			this.wbInstructions.Navigate("about:blank");
			StringBuilder sb = new StringBuilder();


			string newInstructions = instructions;
			// Null instructions become "<HTML></HTML>". The test is case-sensitive, so text
			// starting with "<html>" is wrapped again.
			if (instructions == null || !instructions.Trim().StartsWith("<HTML>"))
				newInstructions = "<HTML>" + instructions + "</HTML>";

			// Every @@ReportingDate token becomes the end date in the current culture's short date
			// form.
			newInstructions = newInstructions.Replace("@@ReportingDate", disketteSubmitterWizardState.ReportingPeriodEndDate.ToShortDateString());		
			
			sb.Append(newInstructions);
			this.wbInstructions.DocumentText = sb.ToString();
			this.wbInstructions.Visible = true;
			this.wbInstructions.Navigating += new WebBrowserNavigatingEventHandler(webBrowser_Navigating);
			this.wbInstructions.BringToFront();
			// Pending window messages are processed so the browser can render before setup
			// finishes.
			Application.DoEvents();

			base.WizSetupPage (nd);
		}//SetupPage

		/// <summary>
		/// Every navigation the control starts after setup is cancelled here and opened in
		/// iexplore.exe instead.
		/// </summary>
		private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			//open ie and browse the page
			Process.Start("iexplore.exe", e.Url.ToString());
			e.Cancel = true;
		}

		private void generic_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			//if local file (null)
			if (e.Link.LinkData == null)
			{
				// The suggested name comes from OutputFileName, but the copy reads from
				// OutputFile. An existing target is overwritten. A failed copy is logged and
				// shown, and saved stays false.
				sfd.FileName = Path.GetFileName(this.filingInfo.OutputFileName);

				if (this.sfd.ShowDialog() == DialogResult.OK)
				{
					try
					{
						string destFileName = this.filingInfo.OutputFile;
						File.Copy(destFileName, sfd.FileName, true);
						this.saved = true;
					}
					catch(Exception exception)
					{
						Logger.WriteToLog(exception, "Error saving electronic file");
						MessageBox.Show("Unable to save a copy of your electronic file due to the following error: " + exception.Message, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}//if
			}//if
			else
			{
				//open link in browser
				try
				{
					// Any non-null LinkData is passed to Process.Start. On failure it is logged
					// and shown in a message.
					Process.Start(e.Link.LinkData.ToString());
				}
				catch(Exception exception)
				{
					Logger.WriteToLog(exception, "Error launching URL");
					MessageBox.Show(string.Format("Unable to open the following link: {0}.", e.Link.LinkData.ToString()), "Error Opening Link", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}//else
		}//linkLabel_LinkClicked

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// The prompt appears only when no copy was saved, and in either navigation direction.
			// Answering No keeps the user on the page. Otherwise the submission is reported
			// complete.
			if (this.saved == false && MessageBox.Show("Are you sure you wish to close the wizard without saving a copy of your electronic file?", "Quit Without Saving?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return false;
			}
			else
			{
				this.disketteSubmitterWizardState.OnSubmissionComplete(true);
				return true;
			}
		}//WizLeavingPage

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.wbInstructions = new System.Windows.Forms.WebBrowser();
			this.lnkSaveCopy = new System.Windows.Forms.LinkLabel();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// wbInstructions
			// 
			this.wbInstructions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.wbInstructions.Location = new System.Drawing.Point(0, 40);
			this.wbInstructions.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbInstructions.Name = "wbInstructions";
			this.wbInstructions.Size = new System.Drawing.Size(503, 213);
			this.wbInstructions.TabIndex = 2;
			this.wbInstructions.Visible = false;
			// 
			// lnkSaveCopy
			// 
			this.lnkSaveCopy.Location = new System.Drawing.Point(0, 0);
			this.lnkSaveCopy.Name = "lnkSaveCopy";
			this.lnkSaveCopy.Padding = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.lnkSaveCopy.Size = new System.Drawing.Size(503, 37);
			this.lnkSaveCopy.TabIndex = 3;
			this.lnkSaveCopy.TabStop = true;
			this.lnkSaveCopy.Text = "linkLabel1";
			this.lnkSaveCopy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.generic_LinkClicked);
			// 
			// sfd
			// 
			this.sfd.AddExtension = false;
			this.sfd.Filter = "All Files (*.*) | *.*";
			this.sfd.Title = "Save File";
			// 
			// PTSInstructions
			// 
			this.Controls.Add(this.lnkSaveCopy);
			this.Controls.Add(this.wbInstructions);
			this.Name = "PTSInstructions";
			this.Size = new System.Drawing.Size(503, 253);
			this.WizDescription = "Follow the instructions below.";
			this.WizTitle = "Manual Submission Instructions";
			this.ResumeLayout(false);

		}
		#endregion
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.disketteSubmitterWizardState = (DisktetteSubmitterWizState)this.State;
		}//comboBox1_SelectedIndexChanged
	}//PTSInstructions
}//namespace
