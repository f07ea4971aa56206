/*
 * Lets the user pick one e-file option for a 1099/1098 filing: each forward arrival rebuilds one
 * radio button per option from the shared SubmitterWizardState, and leaving writes the checked
 * button's EFileOption back to that state.
 */
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.FireSubmitter
{
    /// <summary>
    /// How a 1099/1098 filing goes to the IRS: one choice per e-file option format (AUTO: we
    /// upload it for you; otherwise you submit it yourself).
    /// </summary>
    public class Ten99SubmissionOptions : WizardPage
    {
        private readonly FlowLayoutPanel options = new FlowLayoutPanel();

        public Ten99SubmissionOptions()
        {
            Name = "Ten99SubmissionOptions";
            WizTitle = "Submission Options";
            WizDescription = "Choose how to submit your filing to the IRS.";
            options.Name = "options";
            options.Dock = DockStyle.Fill;
            options.FlowDirection = FlowDirection.TopDown;
            Controls.Add(options);
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            SubmitterWizardState ws = (SubmitterWizardState)State;
            // FilingInfo's options are used when it is set; the state's own list is used only
            // without it.
            EFileOption[] all = ws.FilingInfo != null ? ws.FilingInfo.EFileOptions : ws.EFileOptions;
            options.Controls.Clear();
            // A null list shows no buttons, and leaving then keeps the earlier selection.
            foreach (EFileOption efo in all ?? new EFileOption[0])
            {
                RadioButton rb = new RadioButton();
                rb.AutoSize = true;
                rb.Name = "rb" + efo.Format;
                rb.Text = efo.Format.ToUpper().Contains("AUTO") ? "Submit it for me automatically" : "I will submit it myself (" + efo.Format + ")";
                rb.Tag = efo;
                // Only the first button added starts checked; the buttons share one container, so
                // checking another unchecks it.
                rb.Checked = options.Controls.Count == 0;
                options.Controls.Add(rb);
            }
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            SubmitterWizardState ws = (SubmitterWizardState)State;
            foreach (RadioButton rb in options.Controls)
            {
                if (!rb.Checked)
                    continue;
                // Stored in FilingInfo as well, so both copies name the same option.
                ws.SelectedEFileOption = (EFileOption)rb.Tag;
                if (ws.FilingInfo != null)
                    ws.FilingInfo.SelectedEFileOption = ws.SelectedEFileOption;
            }
            // Leaving is never refused, even when no button is checked.
            return true;
        }
    }
}
