using System;
using System.IO;
using System.Windows.Forms;
using SolomonCenterLogin;
using Syvetix.GSUtils;
using Xunit;

namespace Syvetix.Tests
{
    public class LogonTests
    {
        /// <summary>
        /// The two strings expected at the end of every run that gets through logon here. They are
        /// shared so those tests compare against one array.
        /// </summary>
        private static readonly string[] NoCenter = { "File not Found", "The Path" };

        /// <summary>A Center folder whose wintheme.dat holds these admin credentials, written by the logon's own code.</summary>
        private static string CenterWithCredentials(string user, string password)
        {
            // An empty folder of its own, so the theme file written next cannot collide with
            // another test's file.
            GeneralProperties.GSCCorePath = StandIn.NewFolder();
            // The private static SaveThemeDotDat is invoked by reflection, so the file has exactly
            // the format the form itself reads. If the method is renamed, GetMethod returns null
            // and Invoke throws NullReferenceException.
            typeof(Form1).GetMethod("SaveThemeDotDat", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, new object[] { StandIn.Server, user, password });
            return GeneralProperties.GSCCorePath;
        }

        private static void ClearCurrentCompany(string db)
        {
            // Removes any saved CurrentCompany row, so the asserts later in the test see only the
            // row the logon writes.
            StandIn.Scalar(db, "DELETE FROM gsOptions WHERE Name = 'CurrentCompany'");
        }

        [Fact]
        public void ManualLogonListsTheCompaniesAndSelectingOneSavesCredentialsAndCurrentCompany()
        {
            // As installed: the Center folder beside the logon, and no GSCPath.txt yet (Mono's
            // application data folder is XDG_CONFIG_HOME).
            string center = Path.Combine(Application.StartupPath, "Syvetix Software", "Syvetix Center");
            // Both values are captured here so the finally block can restore them for the tests
            // that follow.
            string appData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), core = GeneralProperties.GSCCorePath;
            Directory.CreateDirectory(center);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", StandIn.NewFolder());
            // With no core path set, the form has to locate the Center folder on its own.
            GeneralProperties.GSCCorePath = null;
            try
            {
                ManualLogonThenFromSL(center);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
                GeneralProperties.GSCCorePath = core;
                // Deletes the parent of the Center folder, which removes the directories created
                // above together with the wintheme.dat written into them.
                Directory.Delete(Path.GetDirectoryName(center), true);
            }
        }

        private static void ManualLogonThenFromSL(string center)
        {
            ClearCurrentCompany("AcmeApp");
            string[] listed = null;
            // Starts as true, so the later assert that it is false proves the second listing
            // disabled Select.
            bool selectAfterRelisting = true;
            var captions = UiDriver.Run(() =>
            {
                // With no arguments the form takes the manual path and waits for typed
                // credentials.
                using (Form1 form = new Form1(new string[0]))
                {
                    form.Show();
                    UiDriver.SetText(form, "txtServer", StandIn.Server);
                    UiDriver.SetText(form, "txtUsername", StandIn.Admin);
                    UiDriver.SetText(form, "txtPassword", StandIn.AdminPassword);
                    UiDriver.SetText(form, "txtSLUserName", "SYSADMIN");
                    UiDriver.Call(form, "btnGetCompanies_Click", null, EventArgs.Empty);
                    ListBox list = (ListBox)form.Controls.Find("listCompanies", true)[0];
                    listed = new string[list.Items.Count];
                    for (int i = 0; i < listed.Length; i++)
                        listed[i] = ((ListItem)list.Items[i]).name + "/" + ((ListItem)list.Items[i]).thevalue;
                    // IndexOf returns -1 if that company is missing, and a SelectedIndex of -1
                    // clears the selection.
                    list.SelectedIndex = Array.IndexOf(listed, "0010/AcmeApp");
                    // Get Companies again clears the selection, and Select Company with it (Select on no company threw).
                    UiDriver.Call(form, "btnGetCompanies_Click", null, EventArgs.Empty);
                    selectAfterRelisting = form.Controls.Find("btnSelect", true)[0].Enabled;
                    // The relisting cleared the selection, so it is chosen again before Select is
                    // clicked.
                    list.SelectedIndex = Array.IndexOf(listed, "0010/AcmeApp");
                    UiDriver.Call(form, "btnSelect_Click", form.Controls.Find("btnSelect", true)[0], EventArgs.Empty);
                }
            });
            Assert.Equal(new[] { "0010/AcmeApp", "0020/BirchApp", "0030/AcmeOld" }, listed);
            Assert.False(selectAfterRelisting);
            Assert.Equal(NoCenter, captions);
            string theme = File.ReadAllText(Path.Combine(center, "wintheme.dat"));
            // The server and the admin password are stored encrypted with Crypto.CryptIt, under
            // the MasterSkin and ColorScheme tags.
            Assert.Contains("<MasterSkin>" + Crypto.CryptIt(StandIn.Server) + "</MasterSkin>", theme);
            Assert.Contains("<ColorScheme>" + Crypto.CryptIt(StandIn.AdminPassword) + "</ColorScheme>", theme);
            // The stored value is the SL user name typed into txtSLUserName, saved under the
            // chosen company's ID.
            Assert.Equal("SYSADMIN", StandIn.Scalar("AcmeApp", "SELECT ValueData FROM gsOptions WHERE CompanyId = '0010' AND Name = 'CurrentCompany'"));

            // A later start from Dynamics SL (a new run) reads the saved credentials without asking.
            GeneralProperties.GSCCorePath = null;
            captions = UiDriver.Run(() =>
            {
                // "True" marks a start from SL. The NAVPATH's first segment is the company name to
                // look up.
                using (Form1 form = new Form1(new[] { "True", @"[NAVIGATION]NAVPATH='Acme Payroll\PR\Processes'" }))
                    form.Show();
            });
            Assert.Equal(NoCenter, captions);
        }

        [Fact]
        public void RetypedCredentialsAreUsedAfterAFailedTry()
        {
            int listed = 0;
            bool closed = false;
            // A fresh core path with no theme file, so nothing saved by earlier tests is read.
            GeneralProperties.GSCCorePath = StandIn.NewFolder();
            var captions = UiDriver.Run(() =>
            {
                using (Form1 form = new Form1(new string[0]))
                {
                    form.Show();
                    UiDriver.SetText(form, "txtServer", StandIn.Server);
                    UiDriver.SetText(form, "txtUsername", StandIn.Admin);
                    // The first listing fails, which adds "Error Listing Companies"; the retyped
                    // password on the next listing must then succeed.
                    UiDriver.SetText(form, "txtPassword", "wrong");
                    UiDriver.Call(form, "btnGetCompanies_Click", null, EventArgs.Empty);
                    UiDriver.SetText(form, "txtPassword", StandIn.AdminPassword);
                    UiDriver.Call(form, "btnGetCompanies_Click", null, EventArgs.Empty);
                    ListBox list = (ListBox)form.Controls.Find("listCompanies", true)[0];
                    listed = list.Items.Count;
                    // A company whose application database is gone fails the version check, which closes
                    // the logon it hid (it ran on with no window).
                    list.SelectedItem = new ListItem("0030", "AcmeOld");
                    UiDriver.Call(form, "btnSelect_Click", form.Controls.Find("btnSelect", true)[0], EventArgs.Empty);
                    // IsDisposed shows that the failed version check closed the form.
                    closed = form.IsDisposed;
                }
            });
            Assert.Equal(new[] { "Error Listing Companies", "Version Error" }, captions);
            Assert.Equal(3, listed);
            Assert.True(closed);
        }

        [Fact]
        public void FromSLTheNavPathCompanyIsSelected()
        {
            CenterWithCredentials(StandIn.Admin, StandIn.AdminPassword);
            ClearCurrentCompany("AcmeApp");
            var captions = UiDriver.Run(() =>
            {
                using (Form1 form = new Form1(new[] { "True", @"[NAVIGATION]NAVPATH='Acme Payroll\PR\Processes'" }))
                    form.Show();
            });
            Assert.Equal(NoCenter, captions);
            // Exactly one row, meaning the NAVPATH start wrote CurrentCompany for company 0010
            // once.
            Assert.Equal(1, StandIn.Scalar("AcmeApp", "SELECT COUNT(*) FROM gsOptions WHERE CompanyId = '0010' AND Name = 'CurrentCompany'"));
        }

        [Fact]
        public void FromSLTheCompanyIsFoundFromTheScreenItRuns()
        {
            CenterWithCredentials(StandIn.Admin, StandIn.AdminPassword);
            ClearCurrentCompany("BirchApp");
            string pr = Path.Combine(Application.StartupPath, "PR");
            // The relative path climbs from the test's build output to the stub SL screen. The
            // executable and its config are copied into a PR folder beside the application, where
            // the logon looks for the screen it runs.
            string screen = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/SLScreen/bin/Release/net48/0275000.exe");
            Directory.CreateDirectory(pr);
            File.Copy(screen, Path.Combine(pr, "0275000.exe"), true);
            File.Copy(screen + ".config", Path.Combine(pr, "0275000.exe.config"), true);
            try
            {
                var captions = UiDriver.Run(() =>
                {
                    using (Form1 form = new Form1(new[] { "True" }))
                        form.Show();
                });
                Assert.Equal(NoCenter, captions);
                // Without a NAVPATH, the company found is 0020 in BirchApp, and its saved user is
                // CLERK.
                Assert.Equal("CLERK", StandIn.Scalar("BirchApp", "SELECT ValueData FROM gsOptions WHERE CompanyId = '0020' AND Name = 'CurrentCompany'"));
            }
            finally
            {
                // The PR folder is removed even when an assert fails, so no other test finds the
                // stub screen.
                Directory.Delete(pr, true);
            }
        }

        [Fact]
        public void FromSLWrongAdminCredentialsAskForThem()
        {
            // Saved credentials that do not log on, so the start from SL falls back to asking for
            // them.
            CenterWithCredentials(StandIn.Admin, "wrong");
            var captions = UiDriver.Run(() =>
            {
                using (Form1 form = new Form1(new[] { "True" }))
                    form.Show();
            });
            Assert.Equal(new[] { "Syvetix Center Administrator Credentials" }, captions);
        }

        [Fact]
        public void FromSLAnUnknownCompanyAsksForUserAndCompany()
        {
            CenterWithCredentials(StandIn.Admin, StandIn.AdminPassword);
            var captions = UiDriver.Run(() =>
            {
                // A NAVPATH company name that matches no company leads to the prompt for a user
                // and company.
                using (Form1 form = new Form1(new[] { "True", @"[NAVIGATION]NAVPATH='Nobody Inc\PR'" }))
                    form.Show();
            });
            Assert.Equal(new[] { "Syvetix Center - Select SL User and Company" }, captions);
        }

        [Fact]
        public void AdminCredentialsMustLogOnAndBeSaOrSysadmin()
        {
            // The form is constructed but never shown. The private server and credential fields
            // are set directly, and VerifyAdminCreds is called on its own.
            Func<string, string, bool> verify = (user, password) =>
            {
                Form1 form = new Form1(new string[0]);
                UiDriver.SetField(form, "slServer", StandIn.Server);
                UiDriver.SetField(form, "adminUser", user);
                UiDriver.SetField(form, "adminPass", password);
                return (bool)UiDriver.Call(form, "VerifyAdminCreds");
            };
            Assert.True(verify(StandIn.Admin, StandIn.AdminPassword));
            Assert.False(verify(StandIn.Admin, "wrong"));
            // A login other than the admin's fails the check.
            Assert.False(verify("payroll", "Payroll1"));
            // Empty credentials also return false rather than throwing.
            Assert.False(verify("", ""));
        }

        [Fact]
        public void VersionComesFromTheStateTaxIdLength()
        {
            Form1 form = new Form1(new string[0]);
            UiDriver.SetField(form, "slServer", StandIn.Server);
            UiDriver.SetField(form, "adminUser", StandIn.Admin);
            UiDriver.SetField(form, "adminPass", StandIn.AdminPassword);
            // GetVersion reads the named database and returns a different version string for each
            // of the two seeded companies.
            Assert.Equal("60", UiDriver.Call(form, "GetVersion", "AcmeApp"));
            Assert.Equal("55", UiDriver.Call(form, "GetVersion", "BirchApp"));
        }

        [Fact]
        public void GetCompaniesAgainstAServerThatDoesNotAnswerShowsTheListingError()
        {
            var captions = UiDriver.Run(() =>
            {
                using (Form1 form = new Form1(new string[0]))
                {
                    form.Show();
                    // A server name with an explicit port on the local machine, where no SQL
                    // Server answers, so the listing fails with the listing error.
                    UiDriver.SetText(form, "txtServer", "127.0.0.1,1");
                    UiDriver.SetText(form, "txtUsername", "sa");
                    UiDriver.SetText(form, "txtPassword", "x");
                    UiDriver.Call(form, "btnGetCompanies_Click", null, EventArgs.Empty);
                }
            });
            Assert.Equal(new[] { "Error Listing Companies" }, captions);
        }
    }
}
