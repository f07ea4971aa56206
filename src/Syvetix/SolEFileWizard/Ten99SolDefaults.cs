/*
 * A wizard page that collects 1099 defaults: whether to replace the MISC type with another type,
 * whether to remap box numbers, and whether vendor data comes from the main or the remittance
 * screen. On entry, WizSetupPage takes the shared SolWizardState, fills the type combo from the
 * box list a web service returns for the reporting year, then sets the controls from the saved
 * state. On exit, WizLeavingPage checks the choices and writes them back into that same state
 * object. The type group box is enabled only while Yes is checked.
 */
using System;
using System.Drawing;
using System.Collections;
using TalveNix.PeldaRelSpace;
using Syvetix.WizardControl;
using Syvetix.Controls;
using Syvetix.GSUtils;
using System.Data.SqlClient;

namespace Syvetix.SolEFileWizard
{
	public class Ten99SolDefaults : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.Label lblerr;
		private System.Windows.Forms.ComboBox newtype;
		private System.Windows.Forms.Label label8;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Syvetix.Controls.GPGroupBox gbOtherDefaultTypes;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton newyes;
		private System.Windows.Forms.RadioButton newno;
		private System.Windows.Forms.Label label2;
		private Syvetix.Controls.GPGroupBox gpGroupBox1;
		private System.Windows.Forms.RadioButton rbUseMain;
		private System.Windows.Forms.RadioButton rbUseRemit;
		private Syvetix.Controls.GPGroupBox gpGroupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbYesRemapBoxes;
		private System.Windows.Forms.RadioButton rbNoRemapBoxes;
		private Hashtable ten99types;
		/// <summary>
		/// Assigned in WizSetupPage before LoadDropDowns runs, which reads ReportingYear from it,
		/// so the assignment must come first.
		/// </summary>
		private SolWizardState state;

		public Ten99SolDefaults()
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
				if(components != null)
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
			this.gbOtherDefaultTypes = new Syvetix.Controls.GPGroupBox();
			this.newtype = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.lblerr = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.newyes = new System.Windows.Forms.RadioButton();
			this.newno = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.gpGroupBox1 = new Syvetix.Controls.GPGroupBox();
			this.rbUseMain = new System.Windows.Forms.RadioButton();
			this.rbUseRemit = new System.Windows.Forms.RadioButton();
			this.gpGroupBox2 = new Syvetix.Controls.GPGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.rbYesRemapBoxes = new System.Windows.Forms.RadioButton();
			this.rbNoRemapBoxes = new System.Windows.Forms.RadioButton();
			this.gbOtherDefaultTypes.SuspendLayout();
			this.gpGroupBox1.SuspendLayout();
			this.gpGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbOtherDefaultTypes
			// 
			this.gbOtherDefaultTypes.Bordercolor = System.Drawing.Color.Empty;
			this.gbOtherDefaultTypes.Controls.Add(this.newtype);
			this.gbOtherDefaultTypes.Controls.Add(this.label8);
			this.gbOtherDefaultTypes.Location = new System.Drawing.Point(8, 64);
			this.gbOtherDefaultTypes.Name = "gbOtherDefaultTypes";
			this.gbOtherDefaultTypes.Size = new System.Drawing.Size(528, 32);
			this.gbOtherDefaultTypes.TabIndex = 20;
			// 
			// newtype
			// 
			this.newtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.newtype.Location = new System.Drawing.Point(127, 4);
			this.newtype.Name = "newtype";
			this.newtype.Size = new System.Drawing.Size(248, 21);
			this.newtype.TabIndex = 22;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(24, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(96, 16);
			this.label8.TabIndex = 21;
			this.label8.Text = "New 1099 Type:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblerr
			// 
			this.lblerr.ForeColor = System.Drawing.Color.Red;
			this.lblerr.Location = new System.Drawing.Point(8, 248);
			this.lblerr.Name = "lblerr";
			this.lblerr.Size = new System.Drawing.Size(528, 32);
			this.lblerr.TabIndex = 21;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(504, 32);
			this.label5.TabIndex = 22;
			this.label5.Text = "Because Dynamics SL does not allow you to specify a 1099 type other than MISC, wo" +
				"uld you like to override the MISC 1099 type as something else?";
			// 
			// newyes
			// 
			this.newyes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.newyes.Location = new System.Drawing.Point(16, 40);
			this.newyes.Name = "newyes";
			this.newyes.Size = new System.Drawing.Size(48, 16);
			this.newyes.TabIndex = 24;
			this.newyes.Text = "Yes";
			this.newyes.CheckedChanged += new System.EventHandler(this.newyes_CheckedChanged);
			// 
			// newno
			// 
			this.newno.Checked = true;
			this.newno.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.newno.Location = new System.Drawing.Point(72, 40);
			this.newno.Name = "newno";
			this.newno.Size = new System.Drawing.Size(40, 16);
			this.newno.TabIndex = 23;
			this.newno.TabStop = true;
			this.newno.Text = "No";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(504, 32);
			this.label2.TabIndex = 25;
			this.label2.Text = "Syvetix can use either the Main or the Remittance information on the Vendor" +
				" Maintenance screen in Dynamics SL.  Please select which screen you wish to use." +
				"";
			// 
			// gpGroupBox1
			// 
			this.gpGroupBox1.Bordercolor = System.Drawing.Color.Empty;
			this.gpGroupBox1.Controls.Add(this.rbUseMain);
			this.gpGroupBox1.Controls.Add(this.rbUseRemit);
			this.gpGroupBox1.Controls.Add(this.label2);
			this.gpGroupBox1.Location = new System.Drawing.Point(8, 168);
			this.gpGroupBox1.Name = "gpGroupBox1";
			this.gpGroupBox1.Size = new System.Drawing.Size(528, 64);
			this.gpGroupBox1.TabIndex = 26;
			// 
			// rbUseMain
			// 
			this.rbUseMain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbUseMain.Location = new System.Drawing.Point(32, 40);
			this.rbUseMain.Name = "rbUseMain";
			this.rbUseMain.Size = new System.Drawing.Size(152, 16);
			this.rbUseMain.TabIndex = 27;
			this.rbUseMain.Text = "Main Vendor Information";
			// 
			// rbUseRemit
			// 
			this.rbUseRemit.Checked = true;
			this.rbUseRemit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbUseRemit.Location = new System.Drawing.Point(192, 40);
			this.rbUseRemit.Name = "rbUseRemit";
			this.rbUseRemit.Size = new System.Drawing.Size(200, 16);
			this.rbUseRemit.TabIndex = 26;
			this.rbUseRemit.TabStop = true;
			this.rbUseRemit.Text = "Remittance Vendor Information";
			// 
			// gpGroupBox2
			// 
			this.gpGroupBox2.Bordercolor = System.Drawing.Color.Empty;
			this.gpGroupBox2.Controls.Add(this.label1);
			this.gpGroupBox2.Controls.Add(this.rbYesRemapBoxes);
			this.gpGroupBox2.Controls.Add(this.rbNoRemapBoxes);
			this.gpGroupBox2.Location = new System.Drawing.Point(0, 104);
			this.gpGroupBox2.Name = "gpGroupBox2";
			this.gpGroupBox2.Size = new System.Drawing.Size(528, 56);
			this.gpGroupBox2.TabIndex = 31;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(472, 16);
			this.label1.TabIndex = 30;
			this.label1.Text = "Would you like to re-map the 1099 box numbers for the 1099 type?";
			// 
			// rbYesRemapBoxes
			// 
			this.rbYesRemapBoxes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbYesRemapBoxes.Location = new System.Drawing.Point(16, 32);
			this.rbYesRemapBoxes.Name = "rbYesRemapBoxes";
			this.rbYesRemapBoxes.Size = new System.Drawing.Size(48, 16);
			this.rbYesRemapBoxes.TabIndex = 32;
			this.rbYesRemapBoxes.Text = "Yes";
			// 
			// rbNoRemapBoxes
			// 
			this.rbNoRemapBoxes.Checked = true;
			this.rbNoRemapBoxes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbNoRemapBoxes.Location = new System.Drawing.Point(64, 32);
			this.rbNoRemapBoxes.Name = "rbNoRemapBoxes";
			this.rbNoRemapBoxes.Size = new System.Drawing.Size(40, 16);
			this.rbNoRemapBoxes.TabIndex = 31;
			this.rbNoRemapBoxes.TabStop = true;
			this.rbNoRemapBoxes.Text = "No";
			// 
			// Ten99SolDefaults
			// 
			this.Controls.Add(this.gpGroupBox2);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.newyes);
			this.Controls.Add(this.newno);
			this.Controls.Add(this.lblerr);
			this.Controls.Add(this.gbOtherDefaultTypes);
			this.Controls.Add(this.gpGroupBox1);
			this.Name = "Ten99SolDefaults";
			this.Size = new System.Drawing.Size(544, 288);
			this.WizDescription = "Set the default options to specify which 1099 box will recieve the 1099 amounts f" +
				"rom Dynamics SL.";
			this.WizTitle = "Dynamics SL 1099 Defaults";
			this.gbOtherDefaultTypes.ResumeLayout(false);
			this.gpGroupBox1.ResumeLayout(false);
			this.gpGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void LoadDropDowns()
		{
			//load combos
			newtype.Items.Clear();
			
            // A year of -1 is replaced with 2011 in the shared state itself, so later pages also
            // see 2011.
            if (state.ReportingYear == -1)
            {
                Logger.WriteToLog("Year was set to -1; resetting it to 2011.");
                state.ReportingYear = 2011;
            }
			Logger.WriteToLog("Trying to figure out what 1099 boxes are appropriate. using " + state.ReportingYear + " as my year.");
            
			try 
			{
				PeldaRelSoapClient service = new TalveNix.PeldaRelSpace.PeldaRelSoapClient();
                Ten99Box[] newbox = service.GetTen99Boxes("YOUR_SERVICE_KEY",state.ReportingYear);

                //make sure 1099 MISC does not appear by default in the list (the loop below leaves it out)
                Ten99Box[] ten99boxes = newbox;

                // An empty list means the year is unsupported. WizSetupPage's general catch
                // handles this rethrown exception, so the user sees the generic error and Next is
                // disabled, while this message only reaches the log.
                if (ten99boxes.Length == 0)
                {
                    Logger.WriteToLog("Got exactly 0 boxes back from GetTen99Boxes.");

                    throw new UserFriendlyException("Syvetix is not configured to create 1099s for the reporting year you have chosen.  " +
                        "Either choose a different year, or contact support.");
                    
                }

                // Builds a distinct list of types without MISC. For example, boxes typed MISC,
                // INT, INT and DIV add INT and DIV.
                foreach (Ten99Box tfbox in ten99boxes)
                {
				  //add to first combo
                    if ((!newtype.Items.Contains(tfbox.Type)) && (tfbox.Type!="MISC"))  // load distinct only
                      newtype.Items.Add(tfbox.Type);
                }

                // If MISC was the only type returned, there is nothing to override with, so
                // remapping is forced to No and both choices are disabled.
                if (newtype.Items.Count == 0)
                {
                    rbNoRemapBoxes.Checked = true;
                    rbYesRemapBoxes.Checked = false;
                    rbYesRemapBoxes.Enabled = false;
                    newtype.Enabled = false;
                }
			}
			catch (UserFriendlyException)
			{
				//errors thrown here are more descriptive, so rethrow the whole thing
				throw;
			}
			catch(Exception exc)
			{
				exc.ToString();

			}
		}

        public override void WizSetupPage(NavigationDirection nd)
        {
            state = (SolWizardState)this.State;
            try
            {
                LoadDropDowns();		// make sure 1099 types are loaded...
                // Yes is checked only when a type other than MISC was saved. A null or empty value
                // counts as MISC.
                newyes.Checked = !(state.Ten99DefaultType == null || state.Ten99DefaultType == "" || state.Ten99DefaultType == "MISC");
                newtype.SelectedItem = state.Ten99DefaultType;
                rbYesRemapBoxes.Checked = state.Ten99RemapDefaultBoxes;
                rbUseMain.Checked = state.Ten99AddressSource == "Main";

                // Called directly because setting Checked to its current value raises no event, so
                // the group box enablement is synced here.
                newyes_CheckedChanged(null,null);	// refresh enablement...
            }
            catch (Exception e)
            {
                Logger.WriteToLog(e, "Unexpected Error Setting up 1099 Defaults");

				VisualUtils.ShowError("Unexpected Error Setting up 1099 Defaults.", "Error Setting up 1099 Defaults");
				WizButtonsDisableNext();
			}
        }

		public override string WizGetHelp()
		{
			return "1099Default";
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			lblerr.Text = string.Empty;

			// Leaving is blocked only when Yes is checked with no type chosen. Otherwise MISC is
			// stored whenever No is checked.
			if (newyes.Checked)
			{
				if (newtype.SelectedIndex == -1)
				{
					lblerr.Text = "If you answer 'Yes' to overriding a 1099 type, you must choose a the New Type " +
						"in the drop down boxes or change your answer to 'No'."; 
					return false;
				}

				state.Ten99DefaultType = newtype.SelectedItem.ToString();
			}
			else
			{
				// hardcode to MISC if overrides are turned off
				state.Ten99DefaultType = "MISC";
			}
			state.Ten99RemapDefaultBoxes = rbYesRemapBoxes.Checked;
			// The address source is stored as "Main" or "Remit". WizSetupPage only compares it
			// against "Main".
			state.Ten99AddressSource = rbUseMain.Checked ? "Main" : "Remit";

			return true;
		}
		
		/// <summary>
		/// Wired to newyes only. Because newyes and newno are in the same container, checking No
		/// unchecks Yes and so also runs this handler.
		/// </summary>
		private void newyes_CheckedChanged(object sender, System.EventArgs e)
		{
			gbOtherDefaultTypes.Enabled = newyes.Checked;
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
