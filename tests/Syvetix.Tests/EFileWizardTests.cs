using System;
using System.Linq;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The e-file wizard after the payroll export: its pages shown in a host wizard the way the
    /// Dynamics SL wizard shows them.
    /// </summary>
    public class EFileWizardTests
    {
        /// <summary>
        /// The host's part: the e-file wizard's pages, from the one InitFromEFile returns.
        /// </summary>
        private class HostFactory : IWizardFactory
        {
            private readonly StandAloneFiler.StandAloneFiler saf;
            private readonly WizardPage first;

            public HostFactory(StandAloneFiler.StandAloneFiler saf, WizardPage first)
            {
                this.saf = saf;
                this.first = first;
            }

            public WizardPage GetFirst() { return first; }
            public WizardPage GetNext(string pageId) { return saf.GetNextPageOfPortion(pageId); }
            public WizardState GetState() { return saf.GetState(); }
        }

        [Fact]
        public void J8_ListsTheFilingsOfThePayrollButNotTheUnlicensedOnes()
        {
            FilerTests.NewDataDirectory();
            WizardPage first = null;
            StandAloneFilerWizardState state = null;
            UiDriver.Run(() =>
            {
                var saf = new StandAloneFiler.StandAloneFiler();
                first = saf.InitFromEFile(FilerTests.Data("efile-wizard-payroll.xml"), null, new DateTime(2025, 12, 31), "Susquehanna Gear Co", SubmitterTests.Registration);
                state = (StandAloneFilerWizardState)saf.GetState();
            });
            Assert.Equal("FileListing", first.Name);
            // The OH new hires make a New Hire and a Contractor New Hire filing; the New Hire one needs a
            // product item the registration service does not grant, and the authorized specs are refused.
            Assert.Equal(new[] { "US-OH Contractor New Hire" }, state.AtlasEFilings.Select(e => e.Jurisdiction + " " + e.Type).ToArray());
            Assert.Empty(state.FilingInfos);
            Assert.Equal("Pat Jones", state.AtlasEFilings[0].ContactName);
        }
    
        [Fact]
        public void J8_AFilingBuildsFromTheListingAndItsSubmissionOpensTheSubmitterWizard()
        {
            FilerTests.NewDataDirectory();
            string built = null;
            bool submitterOpen = false;
            UiDriver.Run(() =>
            {
                var saf = new StandAloneFiler.StandAloneFiler();
                WizardPage first = saf.InitFromEFile(FilerTests.Data("efile-wizard-payroll.xml"), null, new DateTime(2025, 12, 31), "Susquehanna Gear Co", SubmitterTests.Registration);
                Form host = new Form { Width = 700, Height = 500 };
                var wizard = new Syvetix.WizardControl.WizardControl { Dock = DockStyle.Fill };
                host.Controls.Add(wizard);
                wizard.Init(new HostFactory(saf, first));
                host.Show();
                ((CheckBox)SubmitterTests.Find(host, "cbAll")).Checked = true;
                wizard.ClickNextButton();
                var pill = (PillBoxControl2)SubmitterTests.Find(host, "holder").Controls.OfType<PillBoxControl2>().Single();
                built = pill.OutputDirectory;
                UiDriver.Call(pill, "submit_LinkClicked", null, null);
                submitterOpen = Application.OpenForms.OfType<SubmitterWizard>().Any(f => f.Visible);
            });
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(built, "OHCNH.txt")));
            Assert.True(submitterOpen);
        }
    }
}
