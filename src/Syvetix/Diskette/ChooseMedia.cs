using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using Syvetix.WizardControl;

namespace Syvetix.Diskette
{
	/// <summary>
	/// Summary description for ChooseMedia.
	/// </summary>
	public class ChooseMedia : WizardPage
	{
		private System.Windows.Forms.Label labIntro;
		/// <summary>
		/// Maps each format string to its EFileOption. It is created once in the constructor and
		/// filled again, with the combo, on each setup.
		/// </summary>
		private System.Collections.Hashtable lookup;
		private System.Windows.Forms.ComboBox comboMedia;

		//the wizard state
		private DisktetteSubmitterWizState ws;

		public ChooseMedia()
		{
			InitializeComponent();
			this.lookup = new Hashtable();
		}

		public override string WizGetHelp()
		{
			return "ChooseMedia";
		}//Get Help

		public override void WizSetupPage (Syvetix.WizardControl.NavigationDirection nd)
		{
			ws = (DisktetteSubmitterWizState)this.State;

			//set intro text
			labIntro.Text = "The " + ws.CrmJurisdiction + " government will accept your E-File submission on multiple types of media (diskette, CD, etc.).  Use the drop down box below to select your preferred method and press the next button to continue.";

			//populate combobox
			comboMedia.Items.Clear();
			this.lookup.Clear();

			if (ws.EFileOptions != null)
			{
				foreach(Syvetix.StandAloneFiler.EFileOption efo in ws.EFileOptions)
				{
					//put the media type into the combo if it doesn't exist
					if (!this.lookup.Contains(efo.Format))
					{
						this.comboMedia.Items.Add(efo.Format);
						this.lookup.Add(efo.Format, efo);
					}//if
				}//foreach
			}//if
			
			//select first one
			if (comboMedia.Items.Count > 0)
				comboMedia.SelectedIndex = 0;

			base.WizSetupPage (nd);		
		}//SetupPage

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labIntro = new System.Windows.Forms.Label();
			this.comboMedia = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labIntro
			// 
			this.labIntro.Location = new System.Drawing.Point(8, 8);
			this.labIntro.Name = "labIntro";
			this.labIntro.Size = new System.Drawing.Size(472, 72);
			this.labIntro.TabIndex = 0;
			this.labIntro.Text = "Diskette Filing Here";
			// 
			// comboMedia
			// 
			this.comboMedia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMedia.Location = new System.Drawing.Point(16, 88);
			this.comboMedia.Name = "comboMedia";
			this.comboMedia.Size = new System.Drawing.Size(128, 21);
			this.comboMedia.TabIndex = 1;
			this.comboMedia.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// ChooseMedia
			// 
			this.Controls.Add(this.comboMedia);
			this.Controls.Add(this.labIntro);
			this.Name = "ChooseMedia";
			this.WizDescription = "Pick the type of media you wish to use to submit your E-File.";
			this.WizTitle = "Choose Media";
			this.ResumeLayout(false);

		}
		#endregion

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ws = (DisktetteSubmitterWizState)this.State;
			// The combo shows the format string, which is also the lookup key.
			ws.SelectedEFileOption = (Syvetix.StandAloneFiler.EFileOption) lookup[this.comboMedia.SelectedItem.ToString()];
			ws.MediaType = this.comboMedia.Text;
			// The wording the later pages show for it, as for a single format.
			ws.MediaText = ws.MediaType == "CD" ? "Recordable CD" : "Diskette";
		}//SelectedIndexChanged
	}//class
}//namespace
