/*
 * Shows the chosen option's instructions followed by the e-file path; neither efo nor fi may be
 * null, since both are read here. Moving forward from this page counts as a successful submission,
 * because the user sends the file themselves.
 */
using System.IO;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.CommonPages
{
    /// <summary>
    /// How to submit the filing yourself in the chosen way, with the e-file to send.
    /// </summary>
    public class Instructions : WizardPage
    {
        private readonly TextBox tbInstructions = new TextBox();

        public Instructions(EFileOption efo, FilingInfo fi)
        {
            Name = "Instructions";
            WizTitle = "Submission Instructions";
            WizDescription = "Follow these steps to submit your filing.";
            tbInstructions.Name = "tbInstructions";
            tbInstructions.Multiline = true;
            tbInstructions.ReadOnly = true;
            tbInstructions.TabStop = false;
            tbInstructions.Dock = DockStyle.Fill;
            tbInstructions.Text = efo.Instructions1 + "\r\n\r\nYour e-file: " + fi.OutputFile;
            Controls.Add(tbInstructions);
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Going back returns true without calling OnSubmissionComplete, so Submitted stays as
            // it was.
            if (nd == NavigationDirection.Forward)
                ((SubmitterWizardState)State).OnSubmissionComplete(true);
            return true;
        }
    }
}
