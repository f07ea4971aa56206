/*
 * Sums up the SSN verification from the state: the verified count, the serious and minor problem
 * counts, and a box asking for the details. On leaving, the box's checked value goes to the
 * state's willPay.
 */
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.WizardPages
{
    /// <summary>
    /// The summary of the SSN verification: how many employees were verified and how many have
    /// serious or minor problems; the user may ask to see the problems in detail.
    /// </summary>
    public class SSNGenResults : WizardPage
    {
        private readonly Label labSummary = new Label();
        private readonly CheckBox cbDetails = new CheckBox();

        public SSNGenResults()
        {
            Name = "SSNGenResults";
            StateName = "StandAloneFilerWizardState";
            WizTitle = "SSN Verification Results";
            WizDescription = "The Social Security Administration has answered for your employees.";
            labSummary.SetBounds(16, 16, 500, 80);
            labSummary.Name = "labSummary";
            cbDetails.SetBounds(16, 110, 500, 24);
            cbDetails.Name = "cbDetails";
            cbDetails.Text = "Show me the employees with problems";
            Controls.Add(labSummary);
            Controls.Add(cbDetails);
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            StandAloneFilerWizardState ws = (StandAloneFilerWizardState)State;
            // A null list counts as 0 problems.
            int major = ws.ssvMajorProblems == null ? 0 : ws.ssvMajorProblems.Count;
            int minor = ws.ssvMinorProblems == null ? 0 : ws.ssvMinorProblems.Count;
            labSummary.Text = string.Format("{0} employees were verified.\r\n{1} have serious problems (employee, SSN or EIN not found).\r\n{2} have minor problems (name, gender or birth date).",
                ws.ssvNumberVerified, major, minor);
            // With no problems the box is off and disabled. With any problem it is enabled and
            // checked again at every setup; for example 2 major and 0 minor give 2, so it is
            // checked.
            cbDetails.Enabled = major + minor > 0;
            cbDetails.Checked = major + minor > 0;
        }

        /// <summary>
        /// Stores the box in willPay in every direction, Back included, and never blocks leaving.
        /// </summary>
        public override bool WizLeavingPage(NavigationDirection nd)
        {
            ((StandAloneFilerWizardState)State).willPay = cbDetails.Checked;
            return true;
        }
    }
}
