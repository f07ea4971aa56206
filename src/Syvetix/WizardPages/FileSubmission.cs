/*
 * Shows one row per filing from the CompletedFilingsForSubmission that FileListing built, through
 * a docked PillBoxHolder that is rebuilt at each setup.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.WizardPages
{
    /// <summary>
    /// The filings just built, one row each, with the link that opens the submitter wizard.
    /// </summary>
    public class FileSubmission : WizardPage
    {
        private readonly PillBoxHolder holder = new PillBoxHolder();

        public FileSubmission()
        {
            Name = "FileSubmission";
            StateName = "StandAloneFilerWizardState";
            WizTitle = "Submit Filings";
            WizDescription = "Click a filing's link to submit it.";
            holder.Name = "holder";
            holder.Dock = DockStyle.Fill;
            Controls.Add(holder);
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            // A null list, as when nothing has been built yet, becomes an empty one, so the holder
            // gets zero rows rather than null.
            holder.InitForFileSubmission(((StandAloneFilerWizardState)State).CompletedFilingsForSubmission ?? new List<CompletedFilingForSubmission>());
        }
    }
}
