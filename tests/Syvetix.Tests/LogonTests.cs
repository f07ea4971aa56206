using System;
using System.Windows.Forms;
using SolomonCenterLogin;
using Xunit;

namespace Syvetix.Tests
{
    public class LogonTests
    {
        [Fact]
        public void GetCompaniesAgainstAServerThatDoesNotAnswerShowsTheListingError()
        {
            var captions = UiDriver.Run(() =>
            {
                using (Form1 form = new Form1(new string[0]))
                {
                    form.Show();
                    UiDriver.SetText(form, "txtServer", "127.0.0.1,1");
                    UiDriver.SetText(form, "txtUsername", "sa");
                    UiDriver.SetText(form, "txtPassword", "x");
                    UiDriver.Call(form, "btnGetCompanies_Click", null, EventArgs.Empty);
                }
            });
            Assert.Equal(new[] { "Error Listing Companies" }, captions);
        }

        [Fact]
        public void LaunchFromSLReadsTheCompanyNameFromTheNavPath()
        {
            Form1 form = new Form1(new[] { "True", @"[NAVIGATION]NAVPATH='Acme Payroll\PR\Processes'" });
            Assert.True((bool)UiDriver.Field(form, "launchedFromSL"));
            Assert.Equal("Acme Payroll", UiDriver.Field(form, "slCompanyName"));
        }
    }
}
