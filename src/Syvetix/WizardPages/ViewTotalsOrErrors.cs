/*
 * After a single-return build, reads Errors.txt and Totals.txt from the folder of the state's
 * XmlFile. It shows either the errors, or the totals with a link that opens the submitter wizard.
 * The submitter's status and finish state go back into the state.
 */
using System.IO;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.WizardPages
{
    /// <summary>
    /// The result of a new single-return build: its totals, or the errors that stop it; a
    /// finished return is submitted from here.
    /// </summary>
    public class ViewTotalsOrErrors : WizardPage
    {
        private readonly TextBox tbResult = new TextBox();
        private readonly LinkLabel lnkSubmit = new LinkLabel();

        public ViewTotalsOrErrors()
        {
            Name = "ViewTotalsOrErrors";
            StateName = "StandAloneFilerWizardState";
            WizTitle = "Build Results";
            tbResult.Name = "tbResult";
            tbResult.Multiline = true;
            tbResult.ReadOnly = true;
            tbResult.TabStop = false;
            tbResult.ScrollBars = ScrollBars.Vertical;
            tbResult.Dock = DockStyle.Fill;
            lnkSubmit.Name = "lnkSubmit";
            lnkSubmit.Text = "Click to Begin Filing";
            lnkSubmit.Dock = DockStyle.Bottom;
            lnkSubmit.LinkClicked += delegate { Submit(); };
            Controls.Add(tbResult);
            Controls.Add(lnkSubmit);
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            string folder = Path.GetDirectoryName(((StandAloneFilerWizardState)State).XmlFile);
            string errors = Path.Combine(folder, "Errors.txt");
            string totals = Path.Combine(folder, "Totals.txt");
            // A missing or zero-length Errors.txt means no errors.
            bool hasErrors = File.Exists(errors) && new FileInfo(errors).Length > 0;
            WizDescription = hasErrors ? "The return has errors; correct them in your payroll and build again." : "The return was built.";
            // Errors win: a non-empty Errors.txt is shown even when Totals.txt exists. With no
            // errors and no Totals.txt, the box is empty but the link still shows.
            tbResult.Text = File.Exists(totals) && !hasErrors ? File.ReadAllText(totals) : hasErrors ? File.ReadAllText(errors) : "";
            lnkSubmit.Visible = !hasErrors;
            // Finish is enabled whichever text is shown.
            WizButtonsEnableFinish();
        }

        private void Submit()
        {
            StandAloneFilerWizardState ws = (StandAloneFilerWizardState)State;
            SubmitterWizard wizard = new SubmitterWizard(ws.Type, ws.Jurisdiction, ws.ReportingPeriodEndDate, ws.RegistrationInfo,
                Path.GetDirectoryName(ws.XmlFile), ws.SubmissionType, ws.AtlasID, ws.ReturnName, ws.AgencyName);
            // ShowDialog blocks, so the submission status and finish state are read only after the
            // submitter wizard closes.
            wizard.ShowDialog();
            ws.SuccessfullySubmitted = wizard.GetSubmissionStatus();
            ws.ClickedFinish = wizard.GetFinishedState();
        }
    }
}
