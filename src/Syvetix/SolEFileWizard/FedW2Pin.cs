/*
 * Wizard page that collects the SSA PIN and keeps it in the shared SolWizardState. WizSetupPage
 * copies any saved PIN into the text box, and pin_TextChanged keeps Next enabled only while that
 * box is non-empty. WizLeavingPage validates the PIN through FilingUtils before storing it, and it
 * refuses to leave the page when validation fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;

namespace Syvetix.SolEFileWizard
{
    public class FedW2Pin : WizardPage
    {
        private System.Windows.Forms.LinkLabel bsosite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox pin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label laberr;
        /// <summary>
        /// Cast from State in WizSetupPage; WizLeavingPage stores the PIN back through it.
        /// </summary>
        private SolWizardState solSate;
        // Required designer variable.
        private System.ComponentModel.Container components = null;

        public FedW2Pin()
        {
            // Required by the Windows Form Designer
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            // Clean up any resources being used.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FedW2Pin));
            this.bsosite = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.pin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.laberr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bsosite
            // 
            this.bsosite.Location = new System.Drawing.Point(49, 73);
            this.bsosite.Name = "bsosite";
            this.bsosite.Size = new System.Drawing.Size(32, 16);
            this.bsosite.TabIndex = 23;
            this.bsosite.TabStop = true;
            this.bsosite.Text = "here.";
            this.bsosite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bsosite_LinkClicked);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(512, 40);
            this.label1.TabIndex = 22;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // pin
            // 
            this.pin.Location = new System.Drawing.Point(88, 16);
            this.pin.MaxLength = 8;
            this.pin.Name = "pin";
            this.pin.Size = new System.Drawing.Size(100, 20);
            this.pin.TabIndex = 21;
            this.pin.TextChanged += new System.EventHandler(this.pin_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 24;
            this.label2.Text = "SSA Pin";
            // 
            // laberr
            // 
            this.laberr.ForeColor = System.Drawing.Color.Red;
            this.laberr.Location = new System.Drawing.Point(8, 240);
            this.laberr.Name = "laberr";
            this.laberr.Size = new System.Drawing.Size(528, 32);
            this.laberr.TabIndex = 25;
            // 
            // FedW2Pin
            // 
            this.Controls.Add(this.laberr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bsosite);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pin);
            this.Name = "FedW2Pin";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Enter the PIN number issued to you by the SSA.";
            this.WizTitle = "Enter SSA PIN";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        public override void WizSetupPage(NavigationDirection nd)
        {
            try
            {
                solSate = (SolWizardState)State;
                // Assigning Text raises pin_TextChanged whenever the value differs, which sets the
                // Next button for the loaded PIN.
                this.pin.Text = solSate.SSAPin;
            }
            catch(Exception exc)
            {
                Logger.WriteToLog("Error setting initial values", exc);
                // The failure is logged with its detail, then rethrown as a UserFriendlyException
                // with a restart message and the original as inner exception.
                throw new UserFriendlyException("There was an error loading the forms wizard.  Please restart the Tax Filing Center and try again.", exc);
            }
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Validation runs whatever the direction, so an invalid PIN blocks going back as well
            // as going forward.
            if(!FilingUtils.IsValidSSAPin(pin.Text))
            {
                laberr.Text = FilingUtils.SSAPinValidationMessage;
                return false;
            }

            solSate.SSAPin = pin.Text;
            return true;
        }

        private void pin_TextChanged(object sender, System.EventArgs e)
        {
            // Only emptiness is checked here; the PIN's format is left to WizLeavingPage.
            if(pin.Text == string.Empty)
            {
                WizButtonsDisableNext();
            }
            else
            {
                WizButtonsEnableNext();
            }
        }

        private void bsosite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address through the shell, which normally shows it in the default browser.
            System.Diagnostics.Process.Start("http://www.ssa.gov/bso/bsowelcome.htm");
        }


        public override void WizLoadState(WizardState state)
        {
            base.WizLoadState (state);
        }

        public override string WizGetHelp()
        {
            return "SolomonSSAPin";
        }
    }
}
