/*
 * Drives each SubmitterWizard variant through its pages inside UiDriver.Run, on an STA thread
 * where UiDriver's timer closes any modal window a page opens. Controls are reached by name
 * through Find, and the wizard's Next button through the private field that Wizard reads by
 * reflection. Each test starts from a fresh data directory, builds or fakes a filing there, and
 * passes the shared Registration to the wizard. Values read from controls go into captured locals
 * and are asserted only after Run has joined the thread; an exception inside Run comes back
 * wrapped and fails the test.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Syvetix.Registration;
using Syvetix.StandAloneFiler;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The submitter wizard: each submitter from the first page to its last.
    /// </summary>
    public class SubmitterTests
    {
        /// <summary>
        /// The same instance is used both as the filings' RegistrationInfo and as the wizard's
        /// registration argument, so the two always agree.
        /// </summary>
        public static readonly RegistrationInfo Registration = new RegistrationInfo { ParentCompanyID = 4711, RegistrationKey = "TESTKEY", CompanyName = "Keystone Widgets Inc", TheirCompanyName = "Keystone Widgets Inc", TheirID = "C1", AccountingPackage = new AccountingPackage { ID = 1, Name = "Dynamics SL" } };

        public static Syvetix.WizardControl.WizardControl Wizard(Form form)
        {
            // GetField returns null when no field has this name, so a renamed field fails here
            // with a NullReferenceException rather than a clear message.
            return (Syvetix.WizardControl.WizardControl)UiDriver.Field(form, "wizardControl");
        }

        public static Control Find(Control parent, string name)
        {
            // Searches all descendants and takes the first match; a missing name throws
            // IndexOutOfRangeException because the array is empty.
            return parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A built OH unemployment filing of the old path, to be submitted on the given media.
        /// </summary>
        public static FilingInfo BuiltFiling(string taxType, string jurisdiction, params EFileOption[] options)
        {
            // Resets the data directory first, so files from an earlier test never reach this
            // filing's output directory.
            FilerTests.NewDataDirectory();
            FilingInfo fi = new FilingInfo { SpecGroup = new SpecGroup(taxType, "Quarterly", jurisdiction), ActualCompanyName = "Keystone Widgets Inc", RepDate = new DateTime(2025, 12, 31), RegistrationInfo = Registration };
            Directory.CreateDirectory(fi.OutputDirectory);
            // The name is appended with no separator, so OutputDirectory must already end in one.
            fi.OutputFile = fi.OutputDirectory + "MM42.txt";
            // A small file written in place of a real build gives the wizard something to copy or
            // upload without running an engine.
            File.WriteAllText(fi.OutputFile, "SPEC42\r\n123456789~Ann~Lee\r\n");
            fi.TotalEmployees = 1;
            fi.EFileOptions = options;
            // The first option becomes the selection, so the caller's order matters and an empty
            // options list throws here.
            fi.SelectedEFileOption = options[0];
            return fi;
        }

        [Fact]
        public void CDSubmissionWritesTheFileAndShowsTheLabel()
        {
            EFileOption cd = new EFileOption { Format = "CD", SpecID = 42, JurisdictionAbbr = "OH", TaxType = "Suta", SubType = "Quarterly", AgencyInfo = new AgencyInfo { Name = "OH Department of Job and Family Services", Address1 = "PO Box 182413", Address2 = "Columbus OH 43218" } };
            FilerTests.NewDataDirectory();
            // Built through FileBuilder by the legacy engine, whose tot.tmp gives the label's count.
            FilingInfo fi = new FilingInfo { SpecGroup = new SpecGroup("Suta", "Quarterly", "OH"), InputXML = FilerTests.Data("efile-wizard-payroll.xml"), ActualCompanyName = "Keystone Widgets Inc", RepDate = new DateTime(2025, 12, 31), RegistrationInfo = Registration, EFileOptions = new[] { cd }, SelectedEFileOption = cd };
            // The progress callback is ignored; Build writes OutputFile, which the assertion at
            // the end compares with the copy on the media.
            new StandAloneFiler.FileBuilder(fi).Build((ticks, total) => { });
            // Runs after Build, so the label is filled from the built filing.
            StandAloneFiler.FileBuilder.FillMediaLabel(fi);
            // TrimEnd removes the trailing '/', so GetDirectoryName returns the parent of the
            // output directory; without it the result would be the output directory itself, and
            // the media folder would sit inside it.
            string media = Path.Combine(Path.GetDirectoryName(fi.OutputDirectory.TrimEnd('/')), "cd-drive");
            Directory.CreateDirectory(media);
            // Written on the STA thread and read only after Run returns, once the thread has been
            // joined.
            bool submitted = false;
            string label = null, mailing = null;
            UiDriver.Run(() =>
            {
                SubmitterWizard form = new SubmitterWizard(fi, Registration, "OH Unemployment");
                form.SubmissionCompleteEvent += success => submitted = success;
                form.Show();
                var wizard = Wizard(form);
                // The first Next leaves the opening page; the folder has to be set before the
                // second Next, which writes the file to the media.
                wizard.ClickNextButton();
                Find(form, "tbFolder").Text = media;
                wizard.ClickNextButton();
                // The label and mailing texts are read on the page the second Next opens, before
                // the last Next leaves it.
                label = Find(form, "richMedia").Text;
                mailing = Find(form, "richMailing").Text;
                wizard.ClickNextButton();
                ((Button)Find(form, "btnFinish")).PerformClick();
            });
            Assert.Equal(File.ReadAllText(fi.OutputFile), File.ReadAllText(Path.Combine(media, "MM42.txt")));
            Assert.Contains("Keystone Widgets Inc", label);
            Assert.Contains("File: MM42.txt", label);
            // Three here, from the payroll data, not the TotalEmployees of 1 that BuiltFiling
            // sets.
            Assert.Contains("Employees: 3", label);
            Assert.Contains("PO Box 182413", mailing);
            Assert.True(submitted);
        }
    
        [Fact]
        public void OnlineSubmissionShowsTheInstructionsAndRecordsTheSubmission()
        {
            string dir = Path.Combine(FilerTests.NewDataDirectory(), "built");
            Directory.CreateDirectory(dir);
            bool finished = false;
            UiDriver.Run(() =>
            {
                // This constructor takes no FilingInfo: the filing is described by the positional
                // strings and numbers and written under dir.
                SubmitterWizard form = new SubmitterWizard("Contractor New Hire", "US-OH", new DateTime(2025, 12, 31), Registration, dir, "Filing", 109, "OH Contractor New Hire Report", "Ohio New Hire Reporting Center");
                form.Show();
                var wizard = Wizard(form);
                wizard.ClickNextButton();
                ((Button)Find(form, "btnFinish")).PerformClick();
                finished = form.GetFinishedState();
            });
            // Read after Run, so the instructions file and the submission collection must already
            // be on disk when Finish returns.
            Assert.Contains("upload your contractor file for the period ending 12/31/2025", File.ReadAllText(Path.Combine(dir, "SubmissionInstructions.html")));
            Assert.Contains("Manual", File.ReadAllText(Path.Combine(dir, "GALVADORSubmissionCollection.xml")));
            Assert.True(finished);

            // The service has no payment instructions for this filing: the page still shows.
            UiDriver.Run(() =>
            {
                // Same dir as the first run, so the instructions file is overwritten; the wizard
                // is closed without Finish.
                SubmitterWizard form = new SubmitterWizard("Contractor New Hire", "US-OH", new DateTime(2025, 12, 31), Registration, dir, "Payment", 109, "OH Contractor New Hire Report", "Ohio New Hire Reporting Center");
                form.Show();
                Wizard(form).ClickNextButton();
                form.Close();
            });
            Assert.Contains("using the Ohio New Hire Reporting Center website", File.ReadAllText(Path.Combine(dir, "SubmissionInstructions.html")));
        }
    
        [Fact]
        public void FireSubmissionUploadsAndItsHistoryShowsTheStatus()
        {
            EFileOption auto = new EFileOption { Format = "AUTO", SpecID = 77, JurisdictionAbbr = "US", TaxType = "1099", SubType = "MISC" };
            EFileOption fire = new EFileOption { Format = "FIRE", SpecID = 78, JurisdictionAbbr = "US", TaxType = "1099", SubType = "MISC" };
            // BuiltFiling selects AUTO, the first option; FIRE is the second option offered.
            FilingInfo fi = BuiltFiling("1099", "US", auto, fire);
            string result = null, status = null, id = null;
            UiDriver.Run(() =>
            {
                SubmitterWizard form = new SubmitterWizard(fi, Registration, "Federal 1099-MISC");
                form.Show();
                var wizard = Wizard(form);
                wizard.ClickNextButton();
                // Two Next clicks reach the page with the Submit button.
                wizard.ClickNextButton();
                ((Button)Find(form, "btnSubmit")).PerformClick();
                result = Find(form, "labResult").Text;
                ((Button)Find(form, "btnFinish")).PerformClick();

                // Reads back what the submission serialized into the output directory; FromHistory
                // makes the new wizard open on the saved filing's status.
                FilingInfo history = StandAloneFiler.StandAloneFiler.GetSerializedFilingInfo(fi.OutputDirectory);
                history.FromHistory = true;
                form = new SubmitterWizard(history, Registration, "Federal 1099-MISC");
                form.Show();
                Wizard(form).ClickNextButton();
                status = Find(form, "labStatus").Text;
                id = Find(form, "labEFileID").Text;
                form.Close();
            });
            Assert.Contains("submitted", result);
            Assert.Equal("Received", status);
            // fi is read after Run, so the submission must have set EFileID on the same object
            // passed to the wizard.
            Assert.Equal(fi.EFileID, id);
        }
    
        [Fact]
        public void MailedNewBuildGoesOnTheChosenMediaWithItsLabelAndForms()
        {
            string dir = Path.Combine(FilerTests.NewDataDirectory(), "941");
            Directory.CreateDirectory(dir);
            var payroll = new Syvetix.GALVADOR.XmlDataProvider(File.ReadAllBytes(FilerTests.Data("efile-wizard-payroll.xml")));
            var eFiling = new AtlasEFiling("US", "Withholding", null, new DateTime(2025, 10, 1), new DateTime(2025, 12, 31));
            // Built by the GALVADOR engine straight into dir; the wizard below is given only the
            // registration and that directory.
            new GALVADORStandardBuilder().Build(eFiling, payroll, (ticks, total) => { }, dir);
            string media = Path.Combine(dir, "cd-drive");
            Directory.CreateDirectory(media);
            string label = null, caption = null, mailing = null, forms = null;
            UiDriver.Run(() =>
            {
                SubmitterWizard form = new SubmitterWizard(Registration, dir);
                form.Show();
                var wizard = Wizard(form);
                wizard.ClickNextButton();
                ((ComboBox)Find(form, "comboMedia")).SelectedItem = "CD";
                wizard.ClickNextButton();
                Find(form, "tbFolder").Text = media;
                wizard.ClickNextButton();
                label = Find(form, "richMedia").Text;
                caption = Find(form, "labelMedia").Text;
                mailing = Find(form, "richMailing").Text;
                wizard.ClickNextButton();
                forms = Find(form, "tbForms").Text;
                form.Close();
            });
            // Exactly one file copied to the chosen folder.
            Assert.Single(Directory.GetFiles(media));
            Assert.Contains("Federal 941 Summary", label);
            Assert.Equal("Recordable CD Label", caption);
            Assert.Contains("Ogden UT 84201-0005", mailing);
            Assert.Contains("Form 941 signature page", forms);
        }
    }
}
