/*
 * Runs the forms filers (Filer941, FilerW2, Filer1099) and the AutoMail wizard, with the wizard
 * callbacks and button handlers called directly through UiDriver.Call. Tests that show dialogs
 * compare the list returned by UiDriver.Run with the captions expected, in order. The rest check
 * files: the 1099 e-file, the mergeable XML that splits names and addresses, and the problem sheet
 * converted from a filer log.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Syvetix.Cosmos.Filer;
using Syvetix.InternetFilers;
using Syvetix.InternetFilers.com.syvetix.www;
using Xunit;

namespace Syvetix.Tests
{
    // The forms filers against the web-service stand-in that test.sh starts.
    public class FormsFilerTests
    {
        static CompanyInfo Contact()
        {
            // The contact name and email are expected to reappear in the mergeable XML at 659 and
            // 660.
            return new CompanyInfo("Example Co", "Pat Jones", "217-555-0142 x12", "pat.jones@example.com");
        }

        /// <summary>
        /// Temporary files are left in place after the test.
        /// </summary>
        static string TempFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void EFile941LogsTheReturnAndWarnsWhenItIsFiledAgain()
        {
            Filer941 filer = new Filer941();
            string efile = TempFile("941 return");
            var captions = UiDriver.Run(() =>
            {
                // Files a return first, so each wizard callback below finds an earlier filing.
                filer.EFile(efile, new byte[] { 1 }, "Example Co", "100000941", DateTime.Now.Date, Contact());
                eFileWizard wizard = new eFileWizard("941", null, filer, Contact(), null);
                UiDriver.Call(filer, "eFileFromWizardCallback", wizard);
                // The second callback for the same company and period adds a Warning before its
                // completion message.
                UiDriver.Call(filer, "eFileFromWizardCallback", wizard);
            });
            Assert.Equal(new[] { "Syvetix E-File Wizard", "E-File Complete", "Warning", "E-File Complete" }, captions);
        }

        [Fact]
        public void EFileW2PromptsWhenLateUploadsToBSOAndLogsTheReturn()
        {
            FilerW2 filer = new FilerW2();
            string efile = TempFile("W-2 return");
            // December 31 two years back, which gives 2024-12-31 in 2026. A W-2 for that year is
            // past due, so the late-submission prompt comes first.
            DateTime repdate = new DateTime(DateTime.Now.Year - 2, 12, 31);
            var captions = UiDriver.Run(() =>
            {
                filer.EFile(efile, new byte[] { 1 }, "Example Co", "100000002", repdate, Contact());
                UiDriver.Call(filer, "eFileFromWizardCallback", new eFileWizard("W2", null, filer, Contact(), null));
            });
            Assert.Equal(new[] { "Confirm Late Submission", "Syvetix E-File Wizard", "E-File Complete" }, captions);
            EFileInfo info = new EFileInfo { TaxType = "W2", CompanyID = 100000002, ReportingPeriod = repdate };
            // The assertion expects the upload to have been recorded, so LastSubmitted must give a
            // date other than DateTime.MaxValue.
            using (BSOInternetFiler bso = new BSOInternetFiler(repdate, null, null, null))
                Assert.NotEqual(DateTime.MaxValue, bso.LastSubmitted(info));
        }

        [Fact]
        public void CreateEFile1099MakesTheFormsMergeableAndBuildsTheFile()
        {
            Filer1099 filer = new Filer1099();
            string formset = TempFile("<FormSet><NodeDefinitions><FormBox BoxID=\"FullName\" /></NodeDefinitions>"
                + "<Form><FormBox BoxID=\"FullName\">Lee Consulting LLC</FormBox><FormBox BoxID=\"Box7\">12000.00</FormBox></Form></FormSet>");
            // The file has two lines, and the form's fields are on the second.
            string path = filer.CreateEFile(new XmlTextReader(formset), filer.SpecID, filer.OutputPath, null, Contact());
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(2, lines.Length);
            // A three-word FullName is split into first, middle and last name, joined with "~".
            Assert.Contains("FirstName=Lee~MiddleName=Consulting~LastName=LLC", lines[1]);
        }

        [Fact]
        public void AutoMailIsRefusedWhenTheCompanyIsNotRegistered()
        {
            string formset = TempFile("<FormSet><Form /></FormSet>");
            var captions = UiDriver.Run(() =>
            {
                AutoMailWizard wizard = new AutoMailWizard(new XmlTextReader(formset), 100000002, 1, new FilerW2(), 355,
                    "Withholding AutoMail Wizard", "", "AutoMail", "W2", "", Contact());
                // The contact page is confirmed with Continue as soon as it shows.
                Application.Idle += delegate
                {
                    Form contact = null;
                    foreach (Form f in Application.OpenForms)
                        if (f is ContactRequest && f.Visible)
                            contact = f;
                    if (contact != null)
                        UiDriver.Call(contact, "butCont_Click", null, EventArgs.Empty);
                };
                UiDriver.Call(wizard, "butAutoMail_Click", null, EventArgs.Empty);
            });
            // The unregistered company gets one dialog, the AutoMail error.
            Assert.Equal(new[] { "AutoMail Error" }, captions);
        }

        [Fact]
        public void MergeableXmlSplitsNamesAndAddressesAndFillsTheContact()
        {
            // "Ana Maria de Souza" becomes Ana, Maria and "de Souza". "Robert Diaz Jr" becomes
            // Robert, an empty middle name and Diaz. "Springfield, IL 62704-1234" becomes
            // Springfield, IL and 62704.
            string formset = "<FormSet ContactEmail=\"\" ContactName=\"\"><NodeDefinitions><FormBox BoxID=\"FullName\">x</FormBox></NodeDefinitions><Form>"
                + "<FormBox BoxID=\"FullName\">Ana Maria de Souza</FormBox><FormBox BoxID=\"FullName\">Robert Diaz Jr</FormBox>"
                + "<FormBox BoxID=\"eAddress3\">Springfield, IL 62704-1234</FormBox></Form></FormSet>";
            StringWriter sw = new StringWriter();
            using (XmlTextWriter xtw = new XmlTextWriter(sw))
                new FilerW2().MakeXMLMergeable(new XmlTextReader(new StringReader(formset)), xtw, 0, null, 0, Contact());
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sw.ToString());
            Func<string, string[]> boxes = id =>
            {
                var list = new System.Collections.Generic.List<string>();
                foreach (XmlElement e in doc.SelectNodes("//Form/FormBox[@BoxID='" + id + "']"))
                    list.Add(e.InnerText);
                return list.ToArray();
            };
            // The empty contact attributes on FormSet are filled from Contact().
            Assert.Equal("pat.jones@example.com", doc.DocumentElement.GetAttribute("ContactEmail"));
            Assert.Equal("Pat Jones", doc.DocumentElement.GetAttribute("ContactName"));
            Assert.Equal(new[] { "Ana", "Robert" }, boxes("FirstName"));
            Assert.Equal(new[] { "Maria", "" }, boxes("MiddleName"));
            Assert.Equal(new[] { "de Souza", "Diaz" }, boxes("LastName"));
            Assert.Equal(new[] { "Springfield" }, boxes("City"));
            Assert.Equal(new[] { "IL" }, boxes("State"));
            Assert.Equal(new[] { "62704" }, boxes("Zip"));
        }

        [Fact]
        public void TheProblemSheetGroupsByCompanyAndReportsACompanyLevelProblemOnce()
        {
            // Each problem takes three log lines: the subject and its parent joined by "~", the
            // level, field and message, and a position line.
            string log = TempFile("Company [EIN: 12-345]~x\nWarning~Address~no value or default\npos 1\n"
                + "Employee [SSN: 123,45]~Company [EIN: 12-345]\nWarning~Address~no value or default\npos 2\n"
                + "Employee [SSN: 999]~Company [EIN: 678]\nError~Wages~is negative\npos 3\n");
            string sheet = Path.GetTempFileName();
            new Filer941().ConvertLogFile(log, sheet, true);
            // The Address warning is logged for both the company and its employee but listed once,
            // at company level. The error for company 678 names its employee.
            Assert.Equal(new[] {
                "*Company with a EIN of 12-345*", "Warning: The company is missing the Address.  ",
                "*Company with a EIN of 678*", "Error: A Employee with a SSN of 999 is negative: Wages." }, File.ReadAllLines(sheet));
        }
    }
}
