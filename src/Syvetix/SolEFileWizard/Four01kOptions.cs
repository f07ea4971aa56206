/*
 * Wizard page where the user picks a 401(k) bank and enters a plan number, both kept in the shared
 * SolWizardState. On entry, WizSetupPage takes the wizard's State and disables Next. It then fills
 * the dropdown through Load401k, which calls the PeldaRelSoapClient web service, and restores the
 * saved values. AnyChange enables Next once a plan number is typed and a bank is selected.
 * WizLeavingPage copies the plan number and the selected BankInfo back into the state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using Syvetix.WizardControl;
using Syvetix.Controls;
using Syvetix.GSUtils;
using Syvetix.SolEFileWizard;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Summary description for Four01kOptions.
	/// </summary>
	public class Four01kOptions : Syvetix.WizardControl.WizardPage
	{
		private Syvetix.Controls.GPGroupBox gpGroupBox4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbPlanNumber;
		private Syvetix.Controls.GPGroupBox gpGroupBox1;
		private System.Windows.Forms.ComboBox dd401k;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Assigned in WizSetupPage; Load401k and WizLeavingPage depend on that having run first.
		/// </summary>
		private SolWizardState solState;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rbUseDedsYes;
		private System.Windows.Forms.RadioButton rbUseDedsNo;
		private Syvetix.Controls.GPGroupBox gpGroupBox2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Four01kOptions()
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
			this.gpGroupBox4 = new Syvetix.Controls.GPGroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbPlanNumber = new System.Windows.Forms.TextBox();
			this.gpGroupBox1 = new Syvetix.Controls.GPGroupBox();
			this.dd401k = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.rbUseDedsYes = new System.Windows.Forms.RadioButton();
			this.rbUseDedsNo = new System.Windows.Forms.RadioButton();
			this.gpGroupBox2 = new Syvetix.Controls.GPGroupBox();
			this.gpGroupBox4.SuspendLayout();
			this.gpGroupBox1.SuspendLayout();
			this.gpGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpGroupBox4
			// 
			this.gpGroupBox4.Bordercolor = System.Drawing.Color.Empty;
			this.gpGroupBox4.Controls.Add(this.label5);
			this.gpGroupBox4.Controls.Add(this.tbPlanNumber);
			this.gpGroupBox4.Location = new System.Drawing.Point(8, 88);
			this.gpGroupBox4.Name = "gpGroupBox4";
			this.gpGroupBox4.Size = new System.Drawing.Size(520, 32);
			this.gpGroupBox4.TabIndex = 11;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(288, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "What is your bank designated 401(k) plan number?";
			// 
			// tbPlanNumber
			// 
			this.tbPlanNumber.Location = new System.Drawing.Point(352, 6);
			this.tbPlanNumber.Name = "tbPlanNumber";
			this.tbPlanNumber.Size = new System.Drawing.Size(152, 20);
			this.tbPlanNumber.TabIndex = 4;
			this.tbPlanNumber.TextChanged += new System.EventHandler(this.AnyChange);
			// 
			// gpGroupBox1
			// 
			this.gpGroupBox1.Bordercolor = System.Drawing.Color.Empty;
			this.gpGroupBox1.Controls.Add(this.dd401k);
			this.gpGroupBox1.Controls.Add(this.label2);
			this.gpGroupBox1.Location = new System.Drawing.Point(8, 48);
			this.gpGroupBox1.Name = "gpGroupBox1";
			this.gpGroupBox1.Size = new System.Drawing.Size(520, 32);
			this.gpGroupBox1.TabIndex = 9;
			// 
			// dd401k
			// 
			this.dd401k.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dd401k.Location = new System.Drawing.Point(352, 6);
			this.dd401k.Name = "dd401k";
			this.dd401k.Size = new System.Drawing.Size(152, 21);
			this.dd401k.TabIndex = 3;
            this.dd401k.SelectedIndexChanged += new System.EventHandler(this.AnyChange);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(182, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Choose your 401(k) provider";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(483, 38);
			this.label1.TabIndex = 8;
			this.label1.Text = @"Please select a 401(k) bank from the drop down list below and specify any other options applicable to your bank.";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(328, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Do you want to use Dynamics SL deductions to determine eligibility?";
			// 
			// rbUseDedsYes
			// 
			this.rbUseDedsYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbUseDedsYes.Location = new System.Drawing.Point(368, 6);
			this.rbUseDedsYes.Name = "rbUseDedsYes";
			this.rbUseDedsYes.Size = new System.Drawing.Size(49, 24);
			this.rbUseDedsYes.TabIndex = 1;
			this.rbUseDedsYes.Text = "Yes";
			// 
			// rbUseDedsNo
			// 
			this.rbUseDedsNo.Checked = true;
			this.rbUseDedsNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbUseDedsNo.Location = new System.Drawing.Point(447, 6);
			this.rbUseDedsNo.Name = "rbUseDedsNo";
			this.rbUseDedsNo.Size = new System.Drawing.Size(49, 24);
			this.rbUseDedsNo.TabIndex = 2;
			this.rbUseDedsNo.TabStop = true;
			this.rbUseDedsNo.Text = "No";
			// 
			// gpGroupBox2
			// 
			this.gpGroupBox2.Bordercolor = System.Drawing.Color.Empty;
			this.gpGroupBox2.Controls.Add(this.rbUseDedsNo);
			this.gpGroupBox2.Controls.Add(this.rbUseDedsYes);
			this.gpGroupBox2.Controls.Add(this.label3);
			this.gpGroupBox2.Location = new System.Drawing.Point(8, 128);
			this.gpGroupBox2.Name = "gpGroupBox2";
			this.gpGroupBox2.Size = new System.Drawing.Size(520, 32);
			this.gpGroupBox2.TabIndex = 12;
			this.gpGroupBox2.Visible = false;
			// 
			// Four01kOptions
			// 
			this.Controls.Add(this.gpGroupBox2);
			this.Controls.Add(this.gpGroupBox4);
			this.Controls.Add(this.gpGroupBox1);
			this.Controls.Add(this.label1);
			this.Name = "Four01kOptions";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Specify 401(k) Information and Options";
			this.WizTitle = "401(k) Options";
			this.gpGroupBox4.ResumeLayout(false);
			this.gpGroupBox4.PerformLayout();
			this.gpGroupBox1.ResumeLayout(false);
			this.gpGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void WizSetupPage(NavigationDirection nd)
		{
			// Throws InvalidCastException if the wizard's State is not a SolWizardState.
			solState = (SolWizardState) this.State;

			// Next starts disabled; only Load401k or AnyChange re-enable it, and both require a
			// selected bank.
			this.WizButtonsDisableNext();

			// Must follow the solState assignment, because Load401k reads the parent company ID
			// and the saved bank from it.
			Load401k();
			
			tbPlanNumber.Text = solState.Four01KPlanNumber;

			rbUseDedsYes.Checked = solState.Four01kUseDeds;
            rbUseDedsNo.Checked = !rbUseDedsYes.Checked;
			
			// Re-checks Next after the fields are restored; AnyChange ignores its null arguments.
			AnyChange(null, null);
		}

	    public override bool WizLeavingPage(NavigationDirection nd)
		{
			solState.Four01KPlanNumber = tbPlanNumber.Text;
			// Null when no item is selected; Load401k treats a null Bank401k as no saved bank.
			solState.Bank401k = (BankInfo)dd401k.SelectedItem;
			return true;
		}

        private void Load401k()
        {
			try 
			{
				BankInfo myBank;
				
		        TalveNix.PeldaRelSpace.PeldaRelSoapClient geosvc = new TalveNix.PeldaRelSpace.PeldaRelSoapClient();
				TalveNix.PeldaRelSpace.Bank401kInfo[] banks = geosvc.GetSupported401kBanks(SolEFileWizard.WebKey);
	            TalveNix.PeldaRelSpace.SpecInfoWS[] specinfos = geosvc.GetAuthorizedSpecInfos(SolEFileWizard.WebKey, solState.RegistrationInfo.ParentCompanyID.ToString());

                // Collects the distinct JurisdictionAbbr values whose TaxType is exactly "401K".
                // The comparison is case-sensitive, so "401k" would not match.
                ArrayList authorized = new ArrayList();
                foreach (TalveNix.PeldaRelSpace.SpecInfoWS info in specinfos)
                {
                    if (info.TaxType == "401K" && !authorized.Contains(info.JurisdictionAbbr))
                    {
                        authorized.Add(info.JurisdictionAbbr);
                    }
                }

                ArrayList SolBanks = new ArrayList();
                // Keeps only the banks whose Jurisdiction is in the authorized set, in the order
                // the service returned them.
                foreach (TalveNix.PeldaRelSpace.Bank401kInfo solbank in banks)
                {
                    if (authorized.Contains(solbank.Jurisdiction))
                    {
                        myBank = new BankInfo(solbank.Jurisdiction, solbank.Name,solbank.SpecID.ToString());
                        SolBanks.Add(myBank);
                    }
                }
                
				// Clearing first means an empty filtered list leaves DataSource null, which the
				// check below reports to the user.
				dd401k.DataSource = null;
				if (SolBanks.Count > 0)
				{
					dd401k.DataSource = SolBanks;
					dd401k.DisplayMember = "Name";
					dd401k.ValueMember = "Jurisdiction";
				}
			}
			catch (Exception ex2)
			{
				// The exception is not reported here; the null DataSource check below decides
				// whether the user sees a message.
				ex2.ToString();
			}

			if (dd401k.DataSource == null) 
			{
				MessageBox.Show("There was a problem importing the supported banks for 401k.  Either the file is missing, incorrect, corrupt, or in use by another process.", "No Supported Banks");
			}

            if (solState.Bank401k != null)
            {
                // There is no break, so if several items share the saved Jurisdiction, the last
                // one becomes selected.
                for (int i = 0; i < dd401k.Items.Count; i++)
                {
                    BankInfo bank = (BankInfo)dd401k.Items[i];
                    if (bank.Jurisdiction == solState.Bank401k.Jurisdiction)
                    {
                        dd401k.SelectedIndex = i;
                    }
                }
            }

            if (dd401k.SelectedIndex > -1)
            {
				this.WizButtonsEnableNext();
            }
        }

		// EVENT HANDLERS
		private void AnyChange(object sender, EventArgs e)
		{
			// Both conditions are needed. For example, plan number "123" with index 0 selected
			// enables Next, while an empty plan number does nothing.
			if (tbPlanNumber.Text != "" && dd401k.SelectedIndex != -1)
			{
				this.WizButtonsEnableNext();
			}
		}
	}
}
