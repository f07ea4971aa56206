using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Syvetix.SolEFileWizard;
using Syvetix.SyvetixCenter;
using Syvetix.WizardControl;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The Dynamics SL filing wizard (018) as the Center starts it, over the seeded SL company
    /// databases and the web-service stand-ins.
    /// </summary>
    public class SolWizardTests
    {
        private static string[] Args(string db, string company)
        {
            return new[] { "SOLOMON60", "False", StandIn.Server, db, StandIn.Admin, StandIn.AdminPassword, company };
        }

        /// <summary>The wizard as the Center sets it up, shown on its first page (not modal).</summary>
        private static SolEFileWizard.SolEFileWizard Open(string db, string company)
        {
            var wizard = new SolEFileWizard.SolEFileWizard();
            wizard.Init(Args(db, company));
            var ri = Program.GetRegistration(wizard.CompanyID, wizard.CompanyName);
            wizard.SetRegistration(ri);
            wizard.SetParentCompanyID(ri.ParentCompanyID);
            UiDriver.Call(wizard, "InitWizard");
            wizard.Show();
            return wizard;
        }

        private static WizardPage Page(SolEFileWizard.SolEFileWizard w)
        {
            return (WizardPage)UiDriver.Field(UiDriver.Field(w, "wControl"), "current");
        }

        private static string Next(SolEFileWizard.SolEFileWizard w)
        {
            ((Syvetix.WizardControl.WizardControl)UiDriver.Field(w, "wControl")).ClickNextButton();
            Application.DoEvents();
            return Page(w).Name;
        }

        private static T Get<T>(Control page, string name) where T : Control
        {
            return (T)page.Controls.Find(name, true)[0];
        }

        private static SolWizardState State(SolEFileWizard.SolEFileWizard w)
        {
            return (SolWizardState)((Syvetix.WizardControl.WizardFactories.IWizardFactory)UiDriver.Field(w, "swf")).GetState();
        }

        /// <summary>The annual page with these reports checked, for the 2025 year.</summary>
        private static void Annual(SolEFileWizard.SolEFileWizard w, params string[] boxes)
        {
            Get<RadioButton>(Page(w), "rbYearly").Checked = true;
            Assert.Equal("ChooseYearlyTypes", Next(w));
            Get<ComboBox>(Page(w), "comboYear").Text = "2025";
            foreach (string b in boxes)
                Get<CheckBox>(Page(w), b).Checked = true;
        }

        [Fact]
        public void J2_TheCenterStartsTheWizardForTheLogonsCompany()
        {
            var captions = UiDriver.Run(() => Program.Main(Args("AcmeApp", "0010")));
            Assert.Equal(new[] { "E-File Wizard" }, captions);
            var ri = Program.GetRegistration("0010", "Acme Payroll");
            Assert.Equal(20450, ri.ParentCompanyID);
            Assert.Equal("0010", ri.TheirID);
        }

        [Fact]
        public void J3_AnnualW2WalksPinStateIdsAndLocalMappingToExport()
        {
            var pages = new List<string>();
            string refused = null;
            var captions = UiDriver.Run(() =>
            {
                using (var w = Open("AcmeApp", "0010"))
                {
                    Annual(w, "cbFederalW2", "cbStateW2", "cbLocalW2");
                    pages.Add(Next(w));
                    // A blank PIN is refused with the validation message, and the page stays.
                    pages.Add(Next(w));
                    refused = Get<Label>(Page(w), "laberr").Text;
                    Get<TextBox>(Page(w), "pin").Text = "AB12CD34";
                    pages.Add(Next(w));
                    pages.Add(Next(w));
                    var mapping = (DataTable)UiDriver.Field(Page(w), "localCodeMappingData");
                    mapping.Rows.Add("PHLWT", "PA", "Resident", "PC880000");
                    pages.Add(Next(w));
                    var ids = (DataTable)UiDriver.Field(Page(w), "localIDs");
                    Assert.Equal(new object[] { "PA", "PHILADELPHIA", "" }, ids.Rows[0].ItemArray);
                    ids.Rows[0]["LocalID"] = "PHL-4417";
                    pages.Add(Next(w));
                }
            });
            Assert.Equal(new[] { "FedW2Pin", "FedW2Pin", "StateW2Id", "SLAtlasLocalW2Mapper", "LocalW2IDs", "Export" }, pages);
            Assert.Contains("8 letters and numbers", refused);
            Assert.Equal("PC880000", StandIn.Scalar("AcmeApp", "SELECT gslocaltax FROM gslmapping WHERE sllocaltax = 'PHLWT' AND CompanyID = '0010'"));
            Assert.Equal("PHL-4417", StandIn.Scalar("AcmeApp", "SELECT LOCALID FROM GSLOCALIDS WHERE LOCALITY = 'PHILADELPHIA' AND COMPANYID = '0010'"));
            Assert.Empty(captions);
        }
    }
}
