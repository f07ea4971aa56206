/*
 * Lets the user pick one e-file option on a wizard page. WizSetupPage adds a radio button and a
 * description label for each distinct non-blank Format among the filing's options, stacks them
 * down the page, and checks the one already selected. WizLeavingPage stores the option of the
 * checked button back into the shared FireSubmitterState.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.FireSubmitter
{
	public class FilingOption : WizardPage
	{
		private FireSubmitterState ws;
        private System.ComponentModel.IContainer components;
        public FilingOption()
        {
            InitializeComponent();
        }
        /// <summary>
		/// Dispose of any resourced we have. Standard Winforms
		/// designer clutter.
		/// </summary>
		/// <param name="disposing">True if disposing ourselves.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		public override string WizGetHelp() // Returns the help key for this screen
		{
			return ("ManAuto"); // Help key for manual or auto screen
		}
		public override void WizSetupPage(NavigationDirection nd)
		{
			// The state is kept in a field because WizLeavingPage reads it later.
			ws = (FireSubmitterState)State;

			int borderFromWizPage = 10;
			int betweenLabels = 10;
			// Running y position. The first button sits at 10 and is 24 high, its label sits at 34
			// and is 40 high, so the next button starts at 34 + 40 + 10 = 84.
			int vCoord = borderFromWizPage;

			// Used as a set of the formats seen so far, so only the first option with a given
			// Format gets a button.
			Dictionary<string, string> alreadyAddedFormats = new Dictionary<string, string>();

			foreach (StandAloneFiler.EFileOption efo in ws.FilingInfo.EFileOptions)
			{
				string header = efo.Format;
				string description = efo.Description;
				if (header != null && header.Trim().Length != 0 && !alreadyAddedFormats.ContainsKey(header))
				{
					alreadyAddedFormats.Add(header, null);

					// An automatic format, on a filing that comes from history and already has an
					// EFileID, is offered under a check-status heading instead.
					if (efo != null && efo.Format.ToUpper().IndexOf("AUTO") != -1 && ws.FilingInfo.FromHistory && ws.FilingInfo.EFileID != null && ws.FilingInfo.EFileID.Trim().Length != 0)
					{
						header = "Check E-File Status";
						description =
							"Choose this option if you previously selected " +
							"Automatic Internet Submission to have Syvetix E-File your data " +
							"and you wich to check the status of that submission.";
					}

					RadioButton rb = new RadioButton();
					rb.Location = new System.Drawing.Point(borderFromWizPage,vCoord);
					rb.Size = new System.Drawing.Size(Width-2*borderFromWizPage, 24);
					vCoord += rb.Size.Height;
					rb.Text = header;
					// The button carries the option object itself, and WizLeavingPage copies it
					// back to the state.
					rb.Tag = efo;
					rb.FlatStyle = FlatStyle.System;
					Controls.Add(rb);

					Label lDescription = new Label();
					lDescription.Location = new System.Drawing.Point(3 * borderFromWizPage,vCoord);
					lDescription.Size = new System.Drawing.Size(Width-4 * borderFromWizPage, 40);
					lDescription.Text = description;
					Controls.Add(lDescription);
					vCoord += lDescription.Size.Height;
					vCoord += betweenLabels;
					// The page height grows to the last label plus a gap, so it is 94 after one
					// option.
					this.Size = new System.Drawing.Size(this.Size.Width, vCoord+betweenLabels);
				}
			}

			foreach (Control c in Controls)
			{
				RadioButton srb = c as RadioButton;
				if (srb != null)
				{
					// With no selection the first button is checked; otherwise the one whose Tag
					// is the same object as the selected option is checked. If none matches, no
					// button is checked.
					if (ws.FilingInfo.SelectedEFileOption == null || ws.FilingInfo.SelectedEFileOption == srb.Tag)
					{
						srb.Checked = true;
						break;
					}
				}
			}
		}
		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// Set the filing type based on which radio button was pressed.
			foreach(Control c in Controls)
			{
				RadioButton rb = c as RadioButton;
				if (rb != null && rb.Checked)
				{
					// If no button is checked, the earlier selection is kept and the page still
					// returns true.
					ws.FilingInfo.SelectedEFileOption = (StandAloneFiler.EFileOption) rb.Tag;
					break;
				}
			}
			return true; // OK to move on.
		}
		private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // FilingOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FilingOption";
            this.ResumeLayout(false);

        }
    }
}
