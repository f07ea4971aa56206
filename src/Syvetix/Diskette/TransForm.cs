/*
 * A wizard page listing, in a read-only text box that fills the page, every transmittal form in
 * the wizard state. Each form shows its name, instructions and link on separate lines, with a
 * blank line between forms.
 */
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.Diskette
{
    /// <summary>
    /// The forms that must be mailed with the media, with where to get them.
    /// </summary>
    public class TransForm : WizardPage
    {
        private readonly TextBox tbForms = new TextBox();

        public TransForm()
        {
            Name = "TransForm";
            WizTitle = "Transmittal Forms";
            WizDescription = "Mail these forms with your media.";
            tbForms.Name = "tbForms";
            tbForms.Multiline = true;
            tbForms.ReadOnly = true;
            tbForms.TabStop = false;
            tbForms.Dock = DockStyle.Fill;
            Controls.Add(tbForms);
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            // Clearing first matters because this runs on every visit to the page; without it,
            // moving back and forth would append the list again.
            tbForms.Text = "";
            // State must be a SubmitterWizardState, or this cast throws.
            foreach (TransmittalFormInfo t in ((SubmitterWizardState)State).TransmittalFormInfos)
                tbForms.Text += t.Name + "\r\n" + t.Instructions + "\r\n" + t.Link + "\r\n\r\n";
        }
    }
}
