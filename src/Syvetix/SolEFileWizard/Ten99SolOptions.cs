/*
 * Wizard page where the user picks a fallback TIN type for 1099 filing, and says whether the
 * Registration Nbr field may serve as an alternate TIN source and whether 1099 settings are mapped
 * by vendor class. WizPerformPageAction loads these three choices from the shared SolWizardState
 * into the controls. WizLeavingPage writes them back to the same state object, so later pages see
 * the user's edits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using Syvetix.Utils; 
using Syvetix.WizardControl;
using Syvetix.Controls;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Summary description for Ten99SolOptions.
	/// </summary>
	public class Ten99SolOptions : WizardPage
	{
		/// <summary>
		/// Drop-down list of four fixed TIN types; index 0 is EIN, which is used when the saved
		/// type matches no entry.
		/// </summary>
		private System.Windows.Forms.ComboBox defaulttin;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Yes/No pair inside gbVendorClassMap; No starts checked, so vendor class mapping stays
		/// off unless chosen.
		/// </summary>
		private System.Windows.Forms.RadioButton yesclassmap;
		private System.Windows.Forms.RadioButton noclassmap;
		private System.Windows.Forms.Label lblerr;
		private Syvetix.Controls.GPGroupBox gbVendorClassMap;
		private Syvetix.Controls.GPGroupBox gpGroupBox1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Yes/No pair inside gpGroupBox1; only the Yes button's state is saved, and a false value
		/// is shown by the default No.
		/// </summary>
		private System.Windows.Forms.RadioButton rbUseRegYes;
		private System.Windows.Forms.RadioButton rbUseRegNo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Null until WizPerformPageAction casts the wizard's State.
		/// </summary>
		SolWizardState state;
		
		public Ten99SolOptions()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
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
            this.defaulttin = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gbVendorClassMap = new Syvetix.Controls.GPGroupBox();
            this.yesclassmap = new System.Windows.Forms.RadioButton();
            this.noclassmap = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lblerr = new System.Windows.Forms.Label();
            this.gpGroupBox1 = new Syvetix.Controls.GPGroupBox();
            this.rbUseRegYes = new System.Windows.Forms.RadioButton();
            this.rbUseRegNo = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.gbVendorClassMap.SuspendLayout();
            this.gpGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // defaulttin
            // 
            this.defaulttin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaulttin.Items.AddRange(new object[] {
            "EIN",
            "SSN",
            "TIN",
            "ITIN"});
            this.defaulttin.Location = new System.Drawing.Point(208, 80);
            this.defaulttin.Name = "defaulttin";
            this.defaulttin.Size = new System.Drawing.Size(224, 21);
            this.defaulttin.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(88, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 16;
            this.label6.Text = "Default TIN Type:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(512, 56);
            this.label5.TabIndex = 15;
            this.label5.Text = "Electronic 1099 filing requires a TIN Type.  Dynamics SL does not store this inf" +
                "ormation.  Syvetix will attempt to guess this type by examining the \'Tax ID " +
                "Nbr \' field on the 1099 Info tab of the Vendor Maintenance screen (000-00-0000 is" +
                " a SSN, 00-0000000 is an EIN).  If Syvetix is unable to guess this type, it " +
                "will assign the type you specify below.";
            // 
            // gbVendorClassMap
            // 
            this.gbVendorClassMap.Bordercolor = System.Drawing.Color.Empty;
            this.gbVendorClassMap.Controls.Add(this.yesclassmap);
            this.gbVendorClassMap.Controls.Add(this.noclassmap);
            this.gbVendorClassMap.Controls.Add(this.label2);
            this.gbVendorClassMap.Location = new System.Drawing.Point(8, 176);
            this.gbVendorClassMap.Name = "gbVendorClassMap";
            this.gbVendorClassMap.Size = new System.Drawing.Size(536, 64);
            this.gbVendorClassMap.TabIndex = 21;
            // 
            // yesclassmap
            // 
            this.yesclassmap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.yesclassmap.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.yesclassmap.Location = new System.Drawing.Point(432, 40);
            this.yesclassmap.Name = "yesclassmap";
            this.yesclassmap.Size = new System.Drawing.Size(48, 16);
            this.yesclassmap.TabIndex = 16;
            this.yesclassmap.Text = "Yes";
            // 
            // noclassmap
            // 
            this.noclassmap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.noclassmap.Checked = true;
            this.noclassmap.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.noclassmap.Location = new System.Drawing.Point(488, 40);
            this.noclassmap.Name = "noclassmap";
            this.noclassmap.Size = new System.Drawing.Size(40, 16);
            this.noclassmap.TabIndex = 16;
            this.noclassmap.TabStop = true;
            this.noclassmap.Text = "No";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(504, 40);
            this.label2.TabIndex = 15;
            this.label2.Text = "Syvetix allows you to override the default 1099 amount boxes and TIN Types by" +
                " vendor classes.  Do you want to specify what type of 1099 (MISC, DIV, INT, PATR)" +
                ", what type of TIN, and which box you want the vendor amounts to apply to by ven" +
                "dor class?";
            // 
            // lblerr
            // 
            this.lblerr.ForeColor = System.Drawing.Color.Red;
            this.lblerr.Location = new System.Drawing.Point(8, 248);
            this.lblerr.Name = "lblerr";
            this.lblerr.Size = new System.Drawing.Size(528, 24);
            this.lblerr.TabIndex = 22;
            // 
            // gpGroupBox1
            // 
            this.gpGroupBox1.Bordercolor = System.Drawing.Color.Empty;
            this.gpGroupBox1.Controls.Add(this.rbUseRegYes);
            this.gpGroupBox1.Controls.Add(this.rbUseRegNo);
            this.gpGroupBox1.Controls.Add(this.label1);
            this.gpGroupBox1.Location = new System.Drawing.Point(8, 104);
            this.gpGroupBox1.Name = "gpGroupBox1";
            this.gpGroupBox1.Size = new System.Drawing.Size(536, 64);
            this.gpGroupBox1.TabIndex = 23;
            // 
            // rbUseRegYes
            // 
            this.rbUseRegYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbUseRegYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbUseRegYes.Location = new System.Drawing.Point(432, 40);
            this.rbUseRegYes.Name = "rbUseRegYes";
            this.rbUseRegYes.Size = new System.Drawing.Size(48, 16);
            this.rbUseRegYes.TabIndex = 16;
            this.rbUseRegYes.Text = "Yes";
            // 
            // rbUseRegNo
            // 
            this.rbUseRegNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbUseRegNo.Checked = true;
            this.rbUseRegNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbUseRegNo.Location = new System.Drawing.Point(488, 40);
            this.rbUseRegNo.Name = "rbUseRegNo";
            this.rbUseRegNo.Size = new System.Drawing.Size(40, 16);
            this.rbUseRegNo.TabIndex = 16;
            this.rbUseRegNo.TabStop = true;
            this.rbUseRegNo.Text = "No";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(504, 40);
            this.label1.TabIndex = 15;
            this.label1.Text = "If the Tax ID Nbr field is not filled in on the 1099 tab on the Vendor Maintenanc" +
                "e screen, Syvetix can also get this number from the Registration Nbr field o" +
                "n the defaults screen.  Would you like Syvetix to use this field as an altern" +
                "ate location for the TIN?";
            // 
            // Ten99SolOptions
            // 
            this.Controls.Add(this.gpGroupBox1);
            this.Controls.Add(this.lblerr);
            this.Controls.Add(this.gbVendorClassMap);
            this.Controls.Add(this.defaulttin);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Name = "Ten99SolOptions";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Choose additional 1099 options including whether you want to use vendor class map" +
                "ping to specify types of 1099s.";
            this.WizTitle = "Dynamics SL 1099 Options (cont.)";
            this.gbVendorClassMap.ResumeLayout(false);
            this.gpGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


		public override void WizPerformPageAction (NavigationDirection nd) 
		{
			// State is read here rather than in the constructor because the wizard supplies it
			// only once the page is shown; WizLeavingPage depends on this assignment having run
			// first.
			this.state = (SolWizardState)this.State;

			defaulttin.Text = state.Ten99DefaultTINType;
			// A checked radio button clears its siblings in the same group box, so setting only
			// the Yes button is enough to restore a saved true value; the No button is checked by
			// default for a false value.
			rbUseRegYes.Checked = state.Ten99TryRegistrationNumberForTIN;
			yesclassmap.Checked = state.Ten99MapVendorClasses; 

			// Assigning a Text that matches no item in the drop-down list leaves nothing selected,
			// for example an empty saved TIN type; EIN is then chosen so a type is always stored
			// on leaving.
			if(defaulttin.SelectedIndex == -1)
				defaulttin.SelectedIndex = 0;

		}

		public override string WizGetHelp()
		{
			return null;
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			lblerr.Text = "";
			// Copies every choice back to the shared wizard state so later pages see it, and
			// clears any earlier error text.
			state.Ten99DefaultTINType = defaulttin.Text;
			state.Ten99TryRegistrationNumberForTIN = rbUseRegYes.Checked;
			state.Ten99MapVendorClasses = yesclassmap.Checked;
			
			// The page adds no check of its own, so the base class result alone decides whether
			// navigation proceeds.
			return base.WizLeavingPage (nd);
		}
	}
}
