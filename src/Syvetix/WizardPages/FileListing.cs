/*
 * Lists the payroll's filings from the shared StandAloneFilerWizardState in a PillBoxHolder, under
 * a select-all box and an advanced mode box. Each setup rebuilds the rows from the state. Leaving
 * forward needs at least one checked row; the page then builds the checked ones into
 * CompletedFilingsForSubmission, which FileSubmission reads.
 */
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.WizardPages
{
    /// <summary>
    /// The filings the payroll supports, one row each; Next builds the checked ones.
    /// </summary>
    public class FileListing : WizardPage
    {
        private readonly PillBoxHolder holder = new PillBoxHolder();
        private readonly CheckBox cbAll = new CheckBox();
        private readonly CheckBox cbAdvanced = new CheckBox();

        public FileListing()
        {
            Name = "FileListing";
            StateName = "StandAloneFilerWizardState";
            WizTitle = "Choose Filings";
            WizDescription = "Check the filings to build, then press Next.";
            holder.Name = "holder";
            holder.Dock = DockStyle.Fill;
            cbAll.Name = "cbAll";
            cbAll.Text = "Select all";
            cbAll.Dock = DockStyle.Top;
            // Checking or unchecking applies to every row through SetHolderCheckState, with null
            // as its second argument.
            cbAll.CheckedChanged += delegate { holder.SetHolderCheckState(cbAll.Checked, null); };
            // Advanced mode (edit the data before each build) is on only with the company's
            // advanced mode password; a refused try leaves the filings as they were (an edit
            // file's filing is built in advanced mode already).
            cbAdvanced.Name = "cbAdvanced";
            cbAdvanced.Text = "Advanced mode: edit the data before each build";
            cbAdvanced.Dock = DockStyle.Top;
            cbAdvanced.CheckedChanged += delegate
            {
                // Setting Checked to false here raises CheckedChanged again; on that second pass
                // Checked is false, so the else branch runs and turns EditOnBuild off only if it
                // was on.
                if (cbAdvanced.Checked && !AdvancedPasswordMatches())
                    cbAdvanced.Checked = false;
                else if (cbAdvanced.Checked != holder.EditOnBuild)
                    holder.EditOnBuild = cbAdvanced.Checked;
            };
            // The holder is added first so it fills whatever the two boxes leave: docking runs
            // from the last added control, so cbAll sits at the very top and cbAdvanced sits under
            // it.
            Controls.Add(holder);
            Controls.Add(cbAdvanced);
            Controls.Add(cbAll);
        }

        /// <summary>
        /// Asks for the advanced mode password; true when it is the company's
        /// (StandAloneFiler.AdvancedPassword, which the service gives).
        /// </summary>
        private static bool AdvancedPasswordMatches()
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it and its controls.
            using (Form ask = new Form())
            {
                TextBox password = new TextBox { Name = "txtPassword", PasswordChar = '*' };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Label l = new Label { Text = "Enter your company's advanced mode password." };
                l.SetBounds(8, 8, 280, 16);
                password.SetBounds(8, 30, 280, 20);
                ok.SetBounds(122, 60, 80, 23);
                cancel.SetBounds(208, 60, 80, 23);
                ask.Controls.AddRange(new Control[] { l, password, ok, cancel });
                ask.Text = "Advanced Mode";
                ask.AcceptButton = ok;
                ask.CancelButton = cancel;
                ask.ClientSize = new System.Drawing.Size(296, 92);
                ask.FormBorderStyle = FormBorderStyle.FixedDialog;
                ask.StartPosition = FormStartPosition.CenterParent;
                // Cancel, Esc or closing the window returns false with no message.
                if (ask.ShowDialog() != DialogResult.OK)
                    return false;
                // The comparison is exact and case-sensitive; when the company password is null or
                // empty, every entry is refused with the error below.
                if (!string.IsNullOrEmpty(StandAloneFiler.StandAloneFiler.AdvancedPassword) && password.Text == StandAloneFiler.StandAloneFiler.AdvancedPassword)
                    return true;
                VisualUtils.ShowError("That is not your company's advanced mode password.", "Advanced Mode");
                return false;
            }
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            StandAloneFilerWizardState ws = (StandAloneFilerWizardState)State;
            holder.InitForFileListing((FilingInfo[])ws.FilingInfos.ToArray(typeof(FilingInfo)), ws.AtlasEFilings, ws.XmlDataProvider, ws.RegistrationInfo, false);
            // Set again after the init, so coming back to the page with the box still checked
            // keeps EditOnBuild on.
            if (cbAdvanced.Checked)
                holder.EditOnBuild = true;
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Going back never blocks and never builds.
            if (nd != NavigationDirection.Forward)
                return true;
            if (holder.NumCheckedForBuild == 0)
            {
                VisualUtils.ShowError("Check at least one filing to build.", "Nothing to Build");
                return false;
            }
            ((StandAloneFilerWizardState)State).CompletedFilingsForSubmission = holder.Build();
            return true;
        }
    }
}
