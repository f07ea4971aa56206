/*
 * Exercises the setup form MainCustom and ProjectInstaller by calling their private handlers
 * inside UiDriver.Run, then checks the files, registry-driven target folder and database rows the
 * install leaves. Package builds the package folder each form is constructed on. Find reaches
 * child controls by name, so a test can check a radio button or fill a text box before calling the
 * click handlers in page order. The full-install test writes a registry key naming the target
 * folder and removes it in a finally block, so the key is gone before any result assertion runs.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Syvetix.SyvetixCenter;
using Xunit;

namespace Syvetix.Tests
{
    public class InstallerTests
    {
        /// <summary>
        /// Key under HKEY_LOCAL_MACHINE that the full-install test fills with Version and
        /// ParentDirectory and deletes with its whole subtree when it ends.
        /// </summary>
        private const string SLKey = @"Software\Microsoft\DynamicsSL";

        /// <summary>An install package folder holding the logon as the file to put into the SL folder.</summary>
        private static string Package()
        {
            string package = StandIn.NewFolder();
            // The nested folders must exist before File.Copy, which does not create directories.
            string sol = Path.Combine(package, "Syvetix Software", "Syvetix Center", "Install Files", "Sol Files");
            Directory.CreateDirectory(sol);
            // The executable is taken from the test output directory; File.Copy throws if it is
            // missing there or already present at the target.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GSSOLLI.exe"), Path.Combine(sol, "GSSOLLI.exe"));
            return package;
        }

        private static Control Find(Form form, string name)
        {
            // The true argument searches all nested controls, and the first match is taken; a name
            // that matches nothing throws IndexOutOfRangeException rather than returning null.
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void InstallGoesThroughAllFivePages()
        {
            string sl = StandIn.NewFolder();
            // CreateSubKey opens the key if it already exists, so values left by an earlier run
            // are overwritten; writing under LocalMachine needs rights to that hive.
            RegistryKey key = Registry.LocalMachine.CreateSubKey(SLKey);
            key.SetValue("Version", "7.0");
            // ParentDirectory points the install at the fresh folder sl, which is where the later
            // assertions look for the executable and the component folder.
            key.SetValue("ParentDirectory", sl);
            // Dropping the table and procedure first lets the counts of 1 asserted at the end show
            // that the install recreated them rather than finding them.
            StandIn.Scalar("BirchApp", "DROP TABLE gsCombine");
            StandIn.Scalar("BirchApp", "DROP PROCEDURE gsGetStateAbbr");
            bool finished = false;
            try
            {
                var captions = UiDriver.Run(() =>
                {
                    using (MainCustom main = new MainCustom(Package()))
                    {
                        main.Show();
                        ((RadioButton)Find(main, "agree")).Checked = true;
                        UiDriver.Call(main, "b1next_Click", null, EventArgs.Empty);
                        UiDriver.Call(main, "button1_Click", null, EventArgs.Empty);
                        UiDriver.Call(main, "b2Finish_Click", null, EventArgs.Empty);
                        Find(main, "txtUserID").Text = StandIn.Admin;
                        Find(main, "txtPassword").Text = StandIn.AdminPassword;
                        // b3Next_Click is called twice, once after the credentials are filled and
                        // once more to pass the following page.
                        UiDriver.Call(main, "b3Next_Click", null, EventArgs.Empty);
                        UiDriver.Call(main, "b3Next_Click", null, EventArgs.Empty);
                        // Read inside the using block, before main is disposed.
                        finished = main.finished;
                    }
                });
                // Every caption recorded during the run must be the setup form's own, so any other
                // window that opened fails the test.
                Assert.All(captions, c => Assert.Equal("Syvetix Center Setup", c));
            }
            finally
            {
                // Deleted in finally so that a failing run does not leave the key behind; this
                // happens before any result assertion below.
                Registry.LocalMachine.DeleteSubKeyTree(SLKey);
            }
            Assert.True(finished);
            string center = Path.Combine(sl, "Syvetix Software", "Syvetix Center");
            Assert.True(File.Exists(Path.Combine(sl, "GSSOLLI.exe")));
            // The Version value written to the registry at the start must reappear in
            // ComponentsInfo.xml inside the component folder.
            Assert.Contains("<Version>7.0</Version>", File.ReadAllText(Path.Combine(center, "ComponentsInfo.xml")));
            Assert.True(File.Exists(Path.Combine(center, "wintheme.dat")));
            Assert.Equal(1, StandIn.Scalar("BirchApp", "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsCombine'"));
            Assert.Equal(1, StandIn.Scalar("BirchApp", "SELECT COUNT(*) FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME = 'gsGetStateAbbr'"));
            // Exactly 7 menu rows with owner SYVETIX must exist in SLSys after the install.
            Assert.Equal(7, StandIn.Scalar("SLSys", "SELECT COUNT(*) FROM SLMenuItem WHERE owner = 'SYVETIX'"));
            // The first of those rows with createdtype 'A' must hold the launch string for the
            // copied executable, with its fields separated by ~.
            Assert.Equal("GSSOLLI~GSSOLLI.exe \"True\"~S", StandIn.Scalar("SLSys", "SELECT TOP 1 data FROM SLMenuItem WHERE owner = 'SYVETIX' AND createdtype = 'A'"));
        }

        [Fact]
        public void NextStaysDisabledUnlessTheAgreementIsAccepted()
        {
            UiDriver.Run(() =>
            {
                using (MainCustom main = new MainCustom(Package()))
                {
                    main.Show();
                    // Before any choice is made, the first page's Next button is disabled.
                    Assert.False(Find(main, "b1next").Enabled);
                    ((RadioButton)Find(main, "agree")).Checked = true;
                    Assert.True(Find(main, "b1next").Enabled);
                    ((RadioButton)Find(main, "disagree")).Checked = true;
                    // Switching to disagree disables the button again, so its state follows the
                    // radio buttons in both directions.
                    Assert.False(Find(main, "b1next").Enabled);
                }
            });
        }

        [Fact]
        public void TheInstallFailsWhenTheWizardIsLeftUnfinished()
        {
            Exception error = null;
            UiDriver.Run(() =>
            {
                // The exception is caught inside the callback and asserted outside it; if Install
                // succeeded, error stays null and IsType fails as well.
                try { new ProjectInstaller().Install(new Hashtable()); }
                catch (Exception e) { error = e; }
            });
            Assert.IsType<InstallException>(error);
        }

        [Fact]
        public void AdminCredentialsMustLogOnAndBeSaOrSysadmin()
        {
            // Builds a fresh form that is never shown, fills in server, user and password, and
            // returns the string from the private ValidateAdminCredentials; an empty string means
            // accepted.
            Func<string, string, string> validate = (user, password) =>
            {
                MainCustom main = new MainCustom(Package());
                Find(main, "cboxServers").Text = StandIn.Server;
                Find(main, "txtUserID").Text = user;
                Find(main, "txtPassword").Text = password;
                return (string)UiDriver.Call(main, "ValidateAdminCredentials");
            };
            Assert.Equal("", validate(StandIn.Admin, StandIn.AdminPassword));
            // A wrong password fails at the connection, while a login that connects but is neither
            // sa nor sysadmin gets the not-recognized message.
            Assert.StartsWith("Unable to connect", validate(StandIn.Admin, "wrong"));
            Assert.StartsWith("The credentials that you entered were not recognized", validate("payroll", "Payroll1"));
        }
    }
}
