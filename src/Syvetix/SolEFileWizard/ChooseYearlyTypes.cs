/*
 * Wizard page where the user picks a reporting year and which yearly filings to produce: federal,
 * state and local W-2, 940 and 1099. When shown, it reads earlier choices from the shared
 * SolWizardState, fills the year list and re-evaluates the Next button. When left, it writes the
 * checkbox states and the parsed year back to that state. Next stays disabled until a year is
 * selected and at least one checkbox is ticked, and cb_CheckChanged re-checks this on every
 * checkbox change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;

namespace Syvetix.SolEFileWizard
{
    public class ChooseYearlyTypes : WizardPage
    {
        private System.Windows.Forms.Label laberr;
        private System.Windows.Forms.ComboBox comboYear;
        private System.Windows.Forms.CheckBox cbLocalW2;
        private System.Windows.Forms.CheckBox cbStateW2;
        private System.Windows.Forms.CheckBox cbFederalW2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Cast from State in WizSetupPage; WizLeavingPage writes through it and so relies on setup
        /// having run first.
        /// </summary>
        SolWizardState solState;
        private System.Windows.Forms.CheckBox cb940;
        private CheckBox chk1099;

        private System.ComponentModel.Container components = null;

        public ChooseYearlyTypes()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            // Next starts disabled, and the closing call to cb_CheckChanged decides whether to
            // re-enable it.
            WizButtonsDisableNext();
            solState = (SolWizardState)State;
            solState.ReportingQuarter = 4;// force to 4, fedw2 not quarterly
            // The year list must be filled before the saved year can be looked up in it.
            FillYearCombo();

            this.cbFederalW2.Checked = solState.ReportFedW2;
            this.cbStateW2.Checked = solState.ReportStateW2;
            this.cbLocalW2.Checked = solState.ReportYearlyLocalW2;
            this.cb940.Checked = solState.Report940;

            // A saved year of -1 or 0 counts as unset and selects the first, newest year. A saved
            // year outside the ten listed makes IndexOf return -1, which clears the selection,
            // leaves the text empty and so keeps Next disabled.
            if(solState.ReportingYear != -1 && solState.ReportingYear != 0)
                this.comboYear.SelectedIndex = this.comboYear.Items.IndexOf(solState.ReportingYear.ToString());
            else
                if(comboYear.Items.Count > 0)
                    this.comboYear.SelectedIndex = 0;

            // Setting Checked above raises CheckedChanged only when a value actually changes, so
            // the handler is called directly to evaluate Next for the loaded state.
            cb_CheckChanged(null, null);
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            solState.ReportFedW2 = cbFederalW2.Checked;
            solState.ReportYearlyLocalW2 = cbLocalW2.Checked;
            solState.ReportStateW2 = cbStateW2.Checked;
            solState.Report940 = this.cb940.Checked;
            solState.Report1099 = this.chk1099.Checked;
            // comboYear is a drop-down list, so its text is one of the listed year strings, and
            // Next is enabled only while that text is non-empty.
            solState.ReportingYear = Int32.Parse(comboYear.Text);
            Logger.WriteToLog("Have set " + solState.ReportingYear + " as my reporting year");
            return true;
        }

        /// <summary>
        /// Lists ten years, newest first, starting from the year four months back. For example, a
        /// date in March of year Y yields Y-1 down to Y-10, while a date in May yields Y down to
        /// Y-9.
        /// </summary>
        private void FillYearCombo()
        {
            // Clearing first stops repeated visits to the page from adding the years again.
            this.comboYear.Items.Clear();
            int curYear;
            int i;
            DateTime now = DateTime.Now;
            // default to the previous year if we are in the month of Jan - April.
            curYear = now.AddMonths(-4).Year;

            for(i=0; i < 10; i++)
            {
                comboYear.Items.Add((curYear - i).ToString());
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.laberr = new System.Windows.Forms.Label();
            this.comboYear = new System.Windows.Forms.ComboBox();
            this.cbLocalW2 = new System.Windows.Forms.CheckBox();
            this.cbStateW2 = new System.Windows.Forms.CheckBox();
            this.cbFederalW2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb940 = new System.Windows.Forms.CheckBox();
            this.chk1099 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // laberr
            // 
            this.laberr.ForeColor = System.Drawing.Color.Red;
            this.laberr.Location = new System.Drawing.Point(272, 80);
            this.laberr.Name = "laberr";
            this.laberr.Size = new System.Drawing.Size(256, 120);
            this.laberr.TabIndex = 29;
            // 
            // comboYear
            // 
            this.comboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboYear.Location = new System.Drawing.Point(109, 16);
            this.comboYear.Name = "comboYear";
            this.comboYear.Size = new System.Drawing.Size(80, 21);
            this.comboYear.TabIndex = 28;
            // 
            // cbLocalW2
            // 
            this.cbLocalW2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbLocalW2.Location = new System.Drawing.Point(16, 128);
            this.cbLocalW2.Name = "cbLocalW2";
            this.cbLocalW2.Size = new System.Drawing.Size(248, 24);
            this.cbLocalW2.TabIndex = 25;
            this.cbLocalW2.Tag = "localw2";
            this.cbLocalW2.Text = "Local Withholding";
            this.cbLocalW2.CheckedChanged += new System.EventHandler(this.cb_CheckChanged);
            // 
            // cbStateW2
            // 
            this.cbStateW2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbStateW2.Location = new System.Drawing.Point(16, 104);
            this.cbStateW2.Name = "cbStateW2";
            this.cbStateW2.Size = new System.Drawing.Size(248, 24);
            this.cbStateW2.TabIndex = 24;
            this.cbStateW2.Tag = "statew2";
            this.cbStateW2.Text = "State Withholding";
            this.cbStateW2.CheckedChanged += new System.EventHandler(this.cb_CheckChanged);
            // 
            // cbFederalW2
            // 
            this.cbFederalW2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbFederalW2.Location = new System.Drawing.Point(16, 80);
            this.cbFederalW2.Name = "cbFederalW2";
            this.cbFederalW2.Size = new System.Drawing.Size(248, 24);
            this.cbFederalW2.TabIndex = 23;
            this.cbFederalW2.Tag = "fedw2";
            this.cbFederalW2.Text = "Federal Withholding";
            this.cbFederalW2.CheckedChanged += new System.EventHandler(this.cb_CheckChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 18);
            this.label1.TabIndex = 30;
            this.label1.Text = "Reporting Year";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 18);
            this.label2.TabIndex = 31;
            this.label2.Text = "Types of Files";
            // 
            // cb940
            // 
            this.cb940.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cb940.Location = new System.Drawing.Point(16, 151);
            this.cb940.Name = "cb940";
            this.cb940.Size = new System.Drawing.Size(248, 24);
            this.cb940.TabIndex = 32;
            this.cb940.Tag = "940";
            this.cb940.Text = "940 (FUTA) Report";
            this.cb940.CheckedChanged += new System.EventHandler(this.cb_CheckChanged);
            // 
            // chk1099
            // 
            this.chk1099.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk1099.Location = new System.Drawing.Point(16, 176);
            this.chk1099.Name = "chk1099";
            this.chk1099.Size = new System.Drawing.Size(248, 24);
            this.chk1099.TabIndex = 33;
            this.chk1099.Tag = "940";
            this.chk1099.Text = "1099";
            this.chk1099.CheckedChanged += new System.EventHandler(this.cb_CheckChanged);
            // 
            // ChooseYearlyTypes
            // 
            this.Controls.Add(this.chk1099);
            this.Controls.Add(this.cb940);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.laberr);
            this.Controls.Add(this.comboYear);
            this.Controls.Add(this.cbLocalW2);
            this.Controls.Add(this.cbStateW2);
            this.Controls.Add(this.cbFederalW2);
            this.Name = "ChooseYearlyTypes";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Select the year to report and the type of files you wish to report.";
            this.WizTitle = "Choose Filing Types to Create";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Disables Next when no year is shown; otherwise enables it as soon as any CheckBox among
        /// the page's direct child controls is checked.
        /// </summary>
        private void cb_CheckChanged(object sender, EventArgs e)
        {
            WizButtonsDisableNext();

            if (this.comboYear.Text == "")
                return;

            foreach (Control cont in this.Controls)
            {
                CheckBox cb = cont as CheckBox;
                if (cb != null)
                    if (cb.Checked)
                    {
                        WizButtonsEnableNext();
                        break;
                    }
            }
        }

        public override string WizGetHelp()
        {
            return "SolomonYearlyTypes";
        }

    }
}
