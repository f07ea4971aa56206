/*
 * Runs the three SSN verification pages in a real WizardControl on a shown form, giving it a
 * payroll XML and registration through a StandAloneFilerWizardState. PageFactory hands the wizard
 * its pages in a fixed chain and returns the same state object on every call, which is how the
 * test later reads ssvNumberVerified. After the verify button is clicked, the test pumps messages
 * until the completion label appears, then moves through the two result pages and writes the
 * problem report.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using Syvetix.WizardPages;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// SSN verification, which the wizard offers only with the service's permission (always refused
    /// here): its pages are run directly.
    /// </summary>
    public class SSNVerificationTests
    {
        private class PageFactory : IWizardFactory
        {
            private readonly WizardState state;
            public PageFactory(WizardState state) { this.state = state; }
            public WizardPage GetFirst() { return new SSNVerify(); }
            /// <summary>
            /// SSNVerify leads to SSNGenResults and SSNGenResults to SSNDetResults; any other id
            /// returns null, which ends the chain.
            /// </summary>
            public WizardPage GetNext(string pageId) { return pageId == "SSNVerify" ? new SSNGenResults() : pageId == "SSNGenResults" ? (WizardPage)new SSNDetResults() : null; }
            public WizardState GetState() { return state; }
        }

        [Fact]
        public void VerifiesTheEmployeesAndWritesTheProblemReport()
        {
            // The reports are read back from the Reports folder under the directory returned here.
            string data = FilerTests.NewDataDirectory();
            var state = new StandAloneFilerWizardState { XmlFile = FilerTests.Data("efile-wizard-payroll.xml"), RegistrationInfo = SubmitterTests.Registration };
            UiDriver.Run(() =>
            {
                Form host = new Form { Width = 700, Height = 500 };
                var wizard = new Syvetix.WizardControl.WizardControl { Dock = DockStyle.Fill };
                host.Controls.Add(wizard);
                host.Show();
                wizard.Init(new PageFactory(state));
                ((Button)SubmitterTests.Find(host, "bVerify")).PerformClick();
                // Waits at most 60 seconds; DoEvents keeps the form processing messages so the
                // label can become visible. If time runs out, the loop ends and the test fails on
                // its assertions instead of hanging.
                DateTime until = DateTime.Now.AddSeconds(60);
                while (!SubmitterTests.Find(host, "labVerComplete").Visible && DateTime.Now < until)
                    Application.DoEvents();
                // The two Next clicks move from SSNVerify through SSNGenResults to SSNDetResults,
                // where btnReport is found.
                wizard.ClickNextButton();
                wizard.ClickNextButton();
                ((Button)SubmitterTests.Find(host, "btnReport")).PerformClick();
            });
            Assert.Equal(3, state.ssvNumberVerified);
            string major = File.ReadAllText(Path.Combine(data, "Reports", "SSN Verification Major Problems.xls"));
            string minor = File.ReadAllText(Path.Combine(data, "Reports", "SSN Verification Minor Problems.xls"));
            Assert.Contains("<td>Record does not match</td><td>[C1]E2</td>", major);
            Assert.Contains("<td>Name and SSN do not match</td><td>[C1]E3</td>", minor);
        }
    }
}
