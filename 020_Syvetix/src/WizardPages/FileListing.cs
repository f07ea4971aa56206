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
            cbAll.CheckedChanged += delegate { holder.SetHolderCheckState(cbAll.Checked, null); };
            Controls.Add(holder);
            Controls.Add(cbAll);
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            StandAloneFilerWizardState ws = (StandAloneFilerWizardState)State;
            holder.InitForFileListing((FilingInfo[])ws.FilingInfos.ToArray(typeof(FilingInfo)), ws.AtlasEFilings, ws.XmlDataProvider, ws.RegistrationInfo, false);
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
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
