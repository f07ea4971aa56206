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
        public void ListsTheFilingsOfThePayrollButNotTheUnlicensedOnes()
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
        public void ACatalogueRowIsTakenOnlyForAFrequencyItLists()
        {
            // US-NC withholding has a row for quarterly and semi-weekly payers and one for monthly ones.
            Assert.Equal(206, new AtlasEFiling("US-NC", "Withholding", "Monthly", new DateTime(2025, 10, 1), new DateTime(2025, 10, 31)).AtlasID);
            Assert.False(new AtlasEFiling("US-NC", "Withholding", "Weekly", new DateTime(2025, 10, 1), new DateTime(2025, 10, 31)).IsValid);
        }
    
        [Fact]
        public void AFilingBuildsFromTheListingAndItsSubmissionOpensTheSubmitterWizard()
        {
            FilerTests.NewDataDirectory();
            string built = null;
            bool submitterOpen = false, advanced = true;
            int employees = 0;
            var asked = UiDriver.Run(() =>
            {
                var saf = new StandAloneFiler.StandAloneFiler();
                WizardPage first = saf.InitFromEFile(FilerTests.Data("efile-wizard-payroll.xml"), null, new DateTime(2025, 12, 31), "Susquehanna Gear Co", SubmitterTests.Registration);
                Form host = new Form { Width = 700, Height = 500 };
                var wizard = new Syvetix.WizardControl.WizardControl { Dock = DockStyle.Fill };
                host.Controls.Add(wizard);
                wizard.Init(new HostFactory(saf, first));
                host.Show();
                // Advanced mode asks for the company's password, which the stand-in refuses to give.
                ((CheckBox)SubmitterTests.Find(host, "cbAdvanced")).Checked = true;
                advanced = ((CheckBox)SubmitterTests.Find(host, "cbAdvanced")).Checked || ((PillBoxHolder)SubmitterTests.Find(host, "holder")).EditOnBuild;
                ((CheckBox)SubmitterTests.Find(host, "cbAll")).Checked = true;
                wizard.ClickNextButton();
                var pill = (PillBoxControl2)SubmitterTests.Find(host, "holder").Controls.OfType<PillBoxControl2>().Single();
                built = pill.OutputDirectory;
                employees = pill.TotalEmployees;
                UiDriver.Call(pill, "submit_LinkClicked", null, null);
                submitterOpen = Application.OpenForms.OfType<SubmitterWizard>().Any(f => f.Visible);
            });
            // The password was asked for (the dialog closed unanswered) and advanced mode stayed off.
            Assert.Equal("Advanced Mode, off", string.Join(",", asked) + (advanced ? ", on" : ", off"));
            // The quarter's one hire (Browne), not Ortiz, hired in 2018: the file and the row agree.
            Assert.Equal(new[] { "E", "C" }, System.IO.File.ReadAllLines(System.IO.Path.Combine(built, "OHCNH.txt")).Select(l => l.Substring(0, 1)));
            Assert.Equal(1, employees);
            Assert.True(submitterOpen);
        }

        [Fact]
        public void AnEditFilesFilingStaysInAdvancedModeOnTheListing()
        {
            FilingInfo edited = new FilingInfo { SpecGroup = new SpecGroup("Suta", "Quarterly", "OH"), EditFile = "merged.xml", FromHistory = true, AdvancedMode = true, ActualCompanyName = "Susquehanna Gear Co", RepDate = new DateTime(2025, 12, 31), RegistrationInfo = SubmitterTests.Registration };
            var asked = UiDriver.Run(() =>
            {
                var listing = new Syvetix.WizardPages.FileListing();
                StandAloneFilerWizardState state = new StandAloneFilerWizardState { RegistrationInfo = SubmitterTests.Registration };
                state.FilingInfos.Add(edited);
                listing.WizLoadState(state);
                listing.WizSetupPage(NavigationDirection.Forward);
                // A refused try of the switch leaves it as it was.
                ((CheckBox)listing.Controls.Find("cbAdvanced", true)[0]).Checked = true;
            });
            Assert.Equal(new[] { "Advanced Mode" }, asked);
            Assert.True(edited.AdvancedMode);
        }
    }
}
