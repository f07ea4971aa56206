/*
 * Drives the stand-alone filer's FileBuilder end to end over XML payroll fixtures copied beside
 * the test assembly, then checks the files each creator writes. Each test first calls
 * NewDataDirectory, which points the static GeneralProperties.GSCDataDirectory at a fresh temp
 * folder so the builds write into a tree of their own. FilingInfo carries the inputs in (spec
 * group, input XML, company name, reporting date, registration) and carries OutputDirectory,
 * OutputFile, ErrorCount and TotalEmployees back. The second test runs the static history entry
 * points and the wizard forms inside UiDriver.Run and compares, in order, the strings that call
 * returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The e-file wizard's old path: FileBuilder and the creators.
    /// </summary>
    public class FilerTests
    {
        /// <summary>
        /// Resolves a fixture under the data folder of the running assembly's base directory.
        /// Nothing checks that the file exists, so a missing fixture only fails when the builder
        /// reads it.
        /// </summary>
        public static string Data(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file);
        }

        public static string NewDataDirectory()
        {
            // The "N" format gives 32 hex digits with no dashes, so each call yields a distinct
            // folder name. The folder itself is not created here.
            string dir = Path.Combine(Path.GetTempPath(), "syvetix-" + Guid.NewGuid().ToString("N"));
            // A static setting, so it holds for everything that runs afterwards in the process
            // until the next test replaces it. It must be set before the FilingInfo is built.
            GeneralProperties.GSCDataDirectory = dir;
            return dir;
        }

        [Fact]
        public void OldPathCreatorsBuildThroughFileBuilder()
        {
            NewDataDirectory();
            FilingInfo fi = new FilingInfo { SpecGroup = new SpecGroup("EEO", "EEO-1", "US"), InputXML = Data("eeo-payroll.xml"), ActualCompanyName = "The Keystone Widgets Inc.", RepDate = new DateTime(2025, 12, 31) };
            // Build reports progress through the (ticks, total) callback, which the test ignores.
            new StandAloneFiler.FileBuilder(fi).Build((ticks, total) => { });

            Assert.Equal(0, fi.ErrorCount);
            // Backslashes become slashes and doubled slashes collapse to one, so the comparison
            // holds whichever separator the builder joined with. The concatenation also implies
            // that OutputDirectory ends in a separator.
            Assert.Equal(fi.OutputDirectory + "EEO Survey for The Keystone Widgets Inc.txt", fi.OutputFile.Replace("\\", "/").Replace("//", "/"));
            string record = File.ReadAllText(fi.OutputFile);
            // Company K123, status 1 (single establishment), unit, name with its leading "THE" moved to the end.
            Assert.StartsWith("K1231" + "1234567" + "KEYSTONE WIDGETS INC THE".PadRight(35), record);
            // The build's saved state sits next to its output. The history test later reopens a
            // build from exactly this folder.
            Assert.True(File.Exists(fi.OutputDirectory + "fi.dat"));

            // Federal information returns go to the e-file engine; the legacy engine takes the filings no
            // other creator claims; a 940 before 2011 goes to the 94x builder.
            FilingInfo misc = new FilingInfo { SpecGroup = new SpecGroup("1099", "MISC", "US"), InputXML = Data("payroll.xml"), ActualCompanyName = "Acme Tooling Inc", RepDate = new DateTime(2025, 12, 31), RegistrationInfo = SubmitterTests.Registration };
            new StandAloneFiler.FileBuilder(misc).Build((ticks, total) => { });
            Assert.Equal(misc.OutputDirectory + "IRSTAX.txt", misc.OutputFile);
            Assert.Contains("B261234567HILL PROPERTY LLC", File.ReadAllText(misc.OutputFile));
            // The row counts the build's vendors (the first company's, as the engine's creator counts employees);
            // each amount of the 1099-MISC box table has its own field: rents, royalties, other income, federal and state tax withheld.
            Assert.Equal(2, misc.TotalEmployees);
            // The vendor name is padded to 50 columns and followed by five twelve-digit,
            // zero-filled amount fields, in the order the comment above lists.
            Assert.Contains("B271234567ORTIZ CONSULTING".PadRight(50) + "000000000000" + "000000000000" + "000000250000" + "000000000000" + "000000007500", File.ReadAllText(misc.OutputFile));
            // The single e-file option's SpecID is 42, and the output file name below is made from
            // it (MM42.txt).
            FilingInfo suta = new FilingInfo { SpecGroup = new SpecGroup("Suta", "Quarterly", "OH"), InputXML = Data("efile-wizard-payroll.xml"), ActualCompanyName = "Susquehanna Gear Co", RepDate = new DateTime(2025, 12, 31), RegistrationInfo = SubmitterTests.Registration, EFileOptions = new[] { new EFileOption { Format = "CD", SpecID = 42 } } };
            new StandAloneFiler.FileBuilder(suta).Build((ticks, total) => { });
            Assert.Equal("MM42.txt", Path.GetFileName(suta.OutputFile));
            Assert.Contains("Lee", File.ReadAllText(suta.OutputFile));
            FilingInfo f940 = new FilingInfo { SpecGroup = new SpecGroup("94x", "940", "US"), InputXML = Data("efile-wizard-payroll.xml"), ActualCompanyName = "Susquehanna Gear Co", RepDate = new DateTime(2010, 12, 31) };
            new StandAloneFiler.FileBuilder(f940).Build((ticks, total) => { });
            Assert.Equal(0, f940.ErrorCount);
            // The 940 creator names its output by form rather than by company, unlike the EEO file
            // above.
            Assert.Equal("output.940", Path.GetFileName(f940.OutputFile));
        }
    
        [Fact]
        public void HistoryEntryPointsReopenASavedBuild()
        {
            // Kept so the test can put hand-written files beside the builds' folders.
            string data = NewDataDirectory();
            // This EEO build is saved first; its OutputDirectory is the history folder that
            // DisplaySubmissionWizardFrom and RebuildFrom reopen below.
            FilingInfo fi = new FilingInfo { SpecGroup = new SpecGroup("EEO", "EEO-1", "US"), InputXML = Data("eeo-payroll.xml"), ActualCompanyName = "The Keystone Widgets Inc.", RepDate = new DateTime(2025, 12, 31), RegistrationInfo = SubmitterTests.Registration };
            new StandAloneFiler.FileBuilder(fi).Build((ticks, total) => { });
            string edit = Path.Combine(data, "merged.xml");
            // A minimal merged edit file: the attributes name the spec and company, with one
            // employee element.
            File.WriteAllText(edit, "<Merged SpecId=\"42\" CompanyName=\"Susquehanna Gear Co\" ReportingDate=\"2025-12-31\" ContactName=\"Pat Jones\"><Employee SSN=\"123456789\"/></Merged>");
            string xml = Path.Combine(data, "out.xml");
            File.Copy(Data("efile-wizard-payroll.xml"), xml);
            // These start at values the build never produces, so the asserts after the run fail if
            // the lambda stopped before setting them.
            int leftOver = -1;
            string genericPage = null;
            // Builds from EditFile with FromHistory set and no InputXML.
            FilingInfo edited = new FilingInfo { SpecGroup = new SpecGroup("Suta", "Quarterly", "OH"), EditFile = edit, FromHistory = true, AdvancedMode = true, ActualCompanyName = "Susquehanna Gear Co", RepDate = new DateTime(2025, 12, 31), RegistrationInfo = SubmitterTests.Registration };
            var opened = UiDriver.Run(() =>
            {
                // An edit file's build (the editor it opens is closed) keeps its history.
                new StandAloneFiler.FileBuilder(edited).Build((ticks, total) => { });
                StandAloneFiler.StandAloneFiler.DisplaySubmissionWizardFrom(fi.OutputDirectory, SubmitterTests.Registration);
                StandAloneFiler.StandAloneFiler.RebuildFrom(fi.OutputDirectory, SubmitterTests.Registration);
                StandAloneFiler.StandAloneFiler.BuildEditFile(edit, SubmitterTests.Registration);
                StandAloneFiler.StandAloneFiler.ReBuildFromXML(xml, SubmitterTests.Registration);
                var newBuild = new StandAloneFiler.StandAloneFiler();
                newBuild.InitForNewBuild(xml, 109, "Filing", "US-OH", "Contractor New Hire", "OH Contractor New Hire Report", "Ohio New Hire Reporting Center",
                    new DateTime(2026, 1, 31), new DateTime(2025, 10, 1), new DateTime(2025, 12, 31), "Susquehanna Gear Co", SubmitterTests.Registration);
                // The new build runs on a thread of its own and moves the wizard on when it is done.
                newBuild.Show();
                // The build finishes on its own thread, so events are pumped until the
                // ProcessingBuild control disappears, with a 30-second deadline. The assert after
                // the loop fails if the deadline passed.
                for (DateTime end = DateTime.Now.AddSeconds(30); newBuild.Controls.Find("ProcessingBuild", true).Length > 0 && DateTime.Now < end; )
                    Application.DoEvents();
                Assert.Empty(newBuild.Controls.Find("ProcessingBuild", true));
                // Quitting saves the state; the next entry point lists its own filings, without starting
                // the new build again or keeping the last run's e-filings.
                newBuild.StandAloneFilerFactory.SaveState();
                newBuild.Close();
                var generic = new StandAloneFiler.StandAloneFiler();
                generic.InitForGeneric(xml, SubmitterTests.Registration);
                generic.Show();
                // UiDriver.Field reaches the wizard control's private current page. The expected
                // name, FileListing, is the page that lists filings.
                genericPage = ((Syvetix.WizardControl.WizardPage)UiDriver.Field(UiDriver.Field(generic, "wizardControl"), "current")).Name;
                generic.StandAloneFilerFactory.SaveState();
                generic.Close();
                // A new filer's GetState returns the state the generic run just saved. Its
                // e-filing count is expected to be 0.
                leftOver = ((StandAloneFilerWizardState)new StandAloneFiler.StandAloneFiler().GetState()).AtlasEFilings.Count;
                // A data file that does not parse fails the build, which moves on and tells it in Errors.txt.
                Directory.CreateDirectory(Path.Combine(data, "bad"));
                // The payroll XML is cut off mid-element, so it cannot be parsed.
                File.WriteAllText(Path.Combine(data, "bad", "out.xml"), "<Payroll><Company>");
                var badBuild = new StandAloneFiler.StandAloneFiler();
                badBuild.InitForNewBuild(Path.Combine(data, "bad", "out.xml"), 109, "Filing", "US-OH", "Contractor New Hire", "OH Contractor New Hire Report", "Ohio New Hire Reporting Center",
                    new DateTime(2026, 1, 31), new DateTime(2025, 10, 1), new DateTime(2025, 12, 31), "Susquehanna Gear Co", SubmitterTests.Registration);
                badBuild.Show();
                for (DateTime end = DateTime.Now.AddSeconds(30); badBuild.Controls.Find("ProcessingBuild", true).Length > 0 && DateTime.Now < end; )
                    Application.DoEvents();
                Assert.Empty(badBuild.Controls.Find("ProcessingBuild", true));
                badBuild.Close();
            });
            // Two specific titles (the edit file's editor and the EEO submission wizard) followed
            // by three e-file wizards, in the order the windows came up.
            Assert.Equal(new[] { "Edit merged.xml", "US EEO EEO-1 - Submission Wizard", "E-File Wizard", "E-File Wizard", "E-File Wizard" }, opened);
            Assert.True(File.Exists(edited.OutputDirectory + "fi.dat"));
            Assert.Equal(0, leftOver);
            // Errors.txt is written in the folder of the input that failed, not in the data root.
            Assert.Contains("Unexpected Build Error", File.ReadAllText(Path.Combine(data, "bad", "Errors.txt")));
            Assert.Equal("FileListing", genericPage);
            Assert.True(File.Exists(Path.Combine(data, "Totals.txt")));
            // The saved build kept a byte-for-byte copy of its input XML as out.xml.
            Assert.Equal(File.ReadAllText(Data("eeo-payroll.xml")), File.ReadAllText(fi.OutputDirectory + "out.xml"));
        }
    }
}
