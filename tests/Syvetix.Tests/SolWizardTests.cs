using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Syvetix.SolEFileWizard;
using Syvetix.SyvetixCenter;
using Syvetix.WizardControl;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The Dynamics SL filing wizard as the Center starts it, over the seeded SL company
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

        private static string Value(XElement parent, string field)
        {
            return (string)parent.Element(field).Attribute("Value");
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

        /// <summary>The annual page with these reports checked (and no other: the wizard keeps the last run's choices), for 2025.</summary>
        private static void Annual(SolEFileWizard.SolEFileWizard w, params string[] boxes)
        {
            Get<RadioButton>(Page(w), "rbYearly").Checked = true;
            Assert.Equal("ChooseYearlyTypes", Next(w));
            Get<ComboBox>(Page(w), "comboYear").Text = "2025";
            Check(Page(w), boxes, "cbFederalW2", "cbStateW2", "cbLocalW2", "cb940", "chk1099");
        }

        private static void Check(Control page, string[] boxes, params string[] all)
        {
            foreach (string b in all)
                Get<CheckBox>(page, b).Checked = Array.IndexOf(boxes, b) >= 0;
        }

        [Fact]
        public void TheCenterStartsTheWizardForTheLogonsCompany()
        {
            var captions = UiDriver.Run(() => Program.Main(Args("AcmeApp", "0010")));
            Assert.Equal(new[] { "E-File Wizard" }, captions);
            var ri = Program.GetRegistration("0010", "Acme Payroll");
            Assert.Equal(20450, ri.ParentCompanyID);
            Assert.Equal("0010", ri.TheirID);
        }

        [Fact]
        public void AnnualW2WalksPinStateIdsAndLocalMappingToExport()
        {
            var pages = new List<string>();
            string refused = null;
            XDocument xml = null;
            string[] filings = null;
            string built = Path.Combine(Path.GetTempPath(), "syvetix-w2-" + Guid.NewGuid().ToString("N"));
            GALVADOR.GALVADORCore.BuildResult w2 = null;
            bool submitted = false;
            // Old local mappings two other companies of the database left, converted on the mapping page.
            StandIn.Scalar("AcmeApp", "INSERT INTO GSLOCALMAP (CompanyID, LOCALCODE, LOCALITY, MUNICIPALITY) VALUES ('0011', 'PHLWT', 'PHILA', '880000'), ('0012', 'PHLWT', 'PHILA', '880000')");
            var captions = UiDriver.Run(() =>
            {
                using (var w = Open("AcmeApp", "0010"))
                {
                    Annual(w, "cbFederalW2", "cbStateW2", "cbLocalW2", "cb940");
                    pages.Add(Next(w));
                    // A blank PIN is refused with the validation message, and the page stays.
                    pages.Add(Next(w));
                    refused = Get<Label>(Page(w), "laberr").Text;
                    Get<TextBox>(Page(w), "pin").Text = "AB12CD34";
                    pages.Add(Next(w));
                    // The state's W-2 ID, written to the year-end and master tables by Update.
                    var grid = Get<DataGridView>(Page(w), "dgvStateIDs");
                    ((StateID)grid.Rows[0].DataBoundItem).StateW2ID = "88-123456";
                    UiDriver.Call(Page(w), "dgvStateIDs_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(1, 0));
                    Get<RadioButton>(Page(w), "rbBothYEandMaster").Checked = true;
                    UiDriver.Call(Page(w), "btnUpdateStateW2IDs_Click", null, EventArgs.Empty);
                    pages.Add(Next(w));
                    var mapping = (DataTable)UiDriver.Field(Page(w), "localCodeMappingData");
                    mapping.Rows.Add("PHLWT", "PA", "Resident", "PC880000");
                    pages.Add(Next(w));
                    var ids = (DataTable)UiDriver.Field(Page(w), "localIDs");
                    Assert.Equal(new object[] { "PA", "PHILADELPHIA", "" }, ids.Rows[0].ItemArray);
                    ids.Rows[0]["LocalID"] = "PHL-4417";
                    pages.Add(Next(w));
                    Get<RadioButton>(Page(w), "yesallincrease").Checked = true;
                    pages.Add(Next(w));
                    pages.Add(Next(w));
                    xml = XDocument.Load(State(w).ExportXMLPath);
                    filings = ((Syvetix.StandAloneFiler.StandAloneFilerWizardState)((Syvetix.StandAloneFiler.StandAloneFiler)UiDriver.Field(UiDriver.Field(w, "swf"), "saf")).GetState()).AtlasEFilings.Select(e => e.Jurisdiction + " " + e.Type).ToArray();
                    // Behind the licence check the federal W-2 of out.xml is built and submitted
                    // online, as the listing does for a filing it may list.
                    var eFiling = new Syvetix.StandAloneFiler.AtlasEFiling(101, GALVADOR.SubmissionType.Filing, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31));
                    Directory.CreateDirectory(built);
                    w2 = new Syvetix.StandAloneFiler.GALVADORStandardBuilder().Build(eFiling, new GALVADOR.XmlDataProvider(File.ReadAllBytes(State(w).ExportXMLPath)), (t, n) => { }, built);
                    var submitter = new Syvetix.StandAloneFiler.SubmitterWizard(Program.GetRegistration(w.CompanyID, w.CompanyName), built);
                    submitter.Show();
                    SubmitterTests.Wizard(submitter).ClickNextButton();
                    ((Button)SubmitterTests.Find(submitter, "btnFinish")).PerformClick();
                    submitted = submitter.GetFinishedState();
                }
            });
            Assert.Equal(new[] { "FedW2Pin", "FedW2Pin", "StateW2Id", "SLAtlasLocalW2Mapper", "LocalW2IDs", "NineForty", "Export", "FileListing" }, pages);
            // out.xml holds the seeded year-end rows: E001's W-2, PA W-2 and the mapped Philadelphia
            // wage tax, with the local ID the page keeps under Philadelphia.
            Assert.Equal("PHL-4417", Value(xml.Root.Element("Company").Element("CompanyLocalW2Info"), "LocalW2ID"));
            var e001 = xml.Root.Element("Company").Element("Employees").Elements("Employee").First();
            Assert.Equal("86000.00 12040.00", Value(e001.Element("FederalW2"), "FederalWages") + " " + Value(e001.Element("FederalW2"), "FederalTaxWithheld"));
            Assert.Equal("2640.20", Value(e001.Element("StateW2"), "AnnualStateTaxWithheld"));
            Assert.Equal("PC880000 880000 3234.24", (string)e001.Element("LocalW2").Attribute("LocalCode") + " " + (string)e001.Element("LocalW2").Attribute("MunicipalityCode") + " " + Value(e001.Element("LocalW2"), "AnnualLocalTaxWithheld"));
            // All the taxable FUTA wages (3 x 7,000) excluded from state unemployment tax: line 9
            // adds 5.4% (1,134), each quarter's liability is 6.0% (890 + 50 + 50 + 270 = line 12).
            var futa = new GALVADOR.Nine40Totaler().GetTotals(new GALVADOR.XmlDataProvider(System.Text.Encoding.UTF8.GetBytes(xml.ToString())), null, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31), null, null, GALVADOR.SourceWorkspaceType.PTM);
            Assert.Equal(new object[] { 165000m, 21000m, 1134m, 890m, 1260m }, new[] { "Total Payments (Box 3)", "Taxable Futa Wages (Box 7)", "Adjustments to Futa Tax (Box 9 + 10 + 11)", "Quarter 1 Futa Tax Liability (Box 16a)", "Total Futa Tax Liability (Box 12,17)" }.Select(n => futa.Single(t => t.TotalName == n).Value));
            // The W-2s are licensed e-filings (refused by the stand-in); the mapped local code is none the catalogue knows.
            Assert.Empty(filings);
            // The federal W-2 built from out.xml carries the seeded totals (wages 86,000 + 64,000 +
            // 15,000 + 22,500; tax 12,040 + 7,680 + 1,200 + 2,475), and its submission completes.
            Assert.Equal(new object[] { 187500m, 23395m }, new[] { "Federal Wages", "Federal Tax Withheld" }.Select(n => w2.Totals.Single(t => t.TotalName == n).Value));
            // The PIN page's SSA PIN is the file's BSO user ID, after the EIN.
            Assert.StartsWith("RA234567890AB12CD34", File.ReadAllText(Path.Combine(built, "W2REPORT.txt")));
            Assert.Contains("upload your W-2 file for 12/31/2025", File.ReadAllText(Path.Combine(built, "SubmissionInstructions.html")));
            Assert.True(submitted);
            Assert.Contains("8 letters and numbers", refused);
            Assert.Equal("PC880000", StandIn.Scalar("AcmeApp", "SELECT gslocaltax FROM gslmapping WHERE sllocaltax = 'PHLWT' AND CompanyID = '0010'"));
            Assert.Equal("0011 PC880000, 0012 PC880000", StandIn.Scalar("AcmeApp", "SELECT group_concat(CompanyID || ' ' || gslocaltax, ', ') FROM (SELECT * FROM gslmapping WHERE CompanyID IN ('0011', '0012') ORDER BY CompanyID)"));
            Assert.Equal("88-123456", StandIn.Scalar("AcmeApp", "SELECT DISTINCT State_EmployerID FROM W2StateLocal WHERE State = 'PA' AND SLType = 'S' AND CalYr = '2025'"));
            Assert.Equal("88-123456", StandIn.Scalar("AcmeApp", "SELECT CpnyTaxNbr FROM Deduction WHERE DedId = 'PASIT'"));
            Assert.Equal("PHL-4417", StandIn.Scalar("AcmeApp", "SELECT LOCALID FROM GSLOCALIDS WHERE LOCALITY = 'PHILADELPHIA' AND COMPANYID = '0010'"));
            Assert.Empty(captions);
        }
    
        [Fact]
        public void Annual1099FromDynamicsSLWithDefaultClassAndBoxMaps()
        {
            var pages = new List<string>();
            object[] types = null;
            XDocument xml = null, ended = null, emptyFirst = null;
            string[] filings = null;
            object excluded = null;
            bool overrideForMisc = true;
            string restoredType = null;
            // The lawyer's box 1 as well, mapped below to the same MISC box 10 as his box 7.
            StandIn.Scalar("AcmeApp", "UPDATE AP_Balances SET CyBox00 = 1500 WHERE VendID = 'V1001'");
            var captions = UiDriver.Run(() =>
            {
                using (var w = Open("AcmeApp", "0010"))
                {
                    Get<TextBox>(Page(w), "txtEmail").Text = "payroll@acme.example";
                    Annual(w, "chk1099", "cb940");
                    pages.Add(Next(w));
                    Get<TextBox>(Page(w), "tcc").Text = "5KA12";
                    pages.Add(Next(w));
                    Get<RadioButton>(Page(w), "radGP").Checked = true;
                    pages.Add(Next(w));
                    // The types the service gives for the year, other than MISC.
                    var newtype = Get<ComboBox>(Page(w), "newtype");
                    types = new object[newtype.Items.Count];
                    newtype.Items.CopyTo(types, 0);
                    Get<RadioButton>(Page(w), "newno").Checked = true;
                    Get<RadioButton>(Page(w), "rbYesRemapBoxes").Checked = true;
                    pages.Add(Next(w));
                    var defaults = (DataTable)UiDriver.Field(Page(w), "defaultBoxes");
                    defaults.Rows.Add("Box1", "BOX1");
                    pages.Add(Next(w));
                    Get<RadioButton>(Page(w), "yesclassmap").Checked = true;
                    pages.Add(Next(w));
                    var classes = (DataTable)UiDriver.Field(Page(w), "classmaptable");
                    classes.Rows.Add("CONSULT", "SSN", "NEC");
                    classes.Rows.Add("LEGAL", "EIN", "MISC");
                    pages.Add(Next(w));
                    var boxes = (DataTable)UiDriver.Field(Page(w), "boxmaptable");
                    boxes.Rows.Add("NEC", "Box7", "BOX1");
                    boxes.Rows.Add("MISC", "Box7", "BOX10");
                    boxes.Rows.Add("MISC", "Box1", "BOX10");
                    pages.Add(Next(w));
                    pages.Add(Next(w));
                    Get<RadioButton>(Page(w), "noallincrease").Checked = true;
                    pages.Add(Next(w));
                    pages.Add(Next(w));
                    xml = XDocument.Load(State(w).ExportXMLPath);
                    filings = ((Syvetix.StandAloneFiler.StandAloneFilerWizardState)((Syvetix.StandAloneFiler.StandAloneFiler)UiDriver.Field(UiDriver.Field(w, "swf"), "saf")).GetState()).AtlasEFilings.Select(e => e.Jurisdiction + " " + e.Type).ToArray();
                    // E004, who left in August, with SUTA rows for his three quarters over the 22,500
                    // of his year-end row, exported again.
                    var export = (WizardPage)UiDriver.Call(UiDriver.Field(w, "swf"), "GetCachedPage", "Export");
                    Func<int, int, int, XDocument> exportWithE004 = (q1, q2, q3) =>
                    {
                        StandIn.Scalar("AcmeApp", string.Format("INSERT INTO gsSutaInfo (CpnyID, EmployeeId, EmployeeEndDate, RptYr, RptQtr, QTDFICAWages, YTDFICAWages) VALUES ('0010', 'E004', '2025-08-29', 2025, 1, {0}, {0}), ('0010', 'E004', '2025-08-29', 2025, 2, {1}, {3}), ('0010', 'E004', '2025-08-29', 2025, 3, {2}, {4}), ('0010', 'E004', '2025-08-29', 2025, 4, 0, 22500)", q1, q2, q3, q1 + q2, q1 + q2 + q3));
                        export.WizSetupPage(NavigationDirection.Forward);
                        export.WizLeavingPage(NavigationDirection.Forward);
                        StandIn.Scalar("AcmeApp", "DELETE FROM gsSutaInfo WHERE EmployeeId = 'E004'");
                        return XDocument.Load(State(w).ExportXMLPath);
                    };
                    ended = exportWithE004(7500, 7500, 9000);
                    // Again with his first quarter empty.
                    emptyFirst = exportWithE004(0, 12000, 12000);
                    // The import again with unmapped vendors excluded and no threshold, then as chosen
                    // above (for the gs1099 rows checked below).
                    var import = (WizardPage)UiDriver.Call(UiDriver.Field(w, "swf"), "GetCachedPage", "Ten99SolImport");
                    State(w).Ten99ExcludeUnmapped = State(w).Ten99IncludeUnderThreshhold = true;
                    import.WizSetupPage(NavigationDirection.Forward);
                    excluded = StandIn.Scalar("AcmeApp", "SELECT group_concat(VendorID, ' ') FROM (SELECT VendorID FROM gs1099 ORDER BY VendorID)");
                    State(w).Ten99ExcludeUnmapped = State(w).Ten99IncludeUnderThreshhold = false;
                    import.WizSetupPage(NavigationDirection.Forward);
                    // A saved default type set up again on its page: MISC is no override, NEC is chosen.
                    var defaultType = (WizardPage)UiDriver.Call(UiDriver.Field(w, "swf"), "GetCachedPage", "Ten99SolDefaults");
                    State(w).Ten99DefaultType = "MISC";
                    defaultType.WizSetupPage(NavigationDirection.Forward);
                    overrideForMisc = Get<RadioButton>(defaultType, "newyes").Checked;
                    State(w).Ten99DefaultType = "NEC";
                    defaultType.WizSetupPage(NavigationDirection.Forward);
                    restoredType = Get<RadioButton>(defaultType, "newyes").Checked + " " + Get<ComboBox>(defaultType, "newtype").SelectedItem;
                }
            });
            StandIn.Scalar("AcmeApp", "UPDATE AP_Balances SET CyBox00 = 0 WHERE VendID = 'V1001'");
            Assert.Equal(new[] { "Ten99BasicInfo", "Ten99Source", "Ten99SolDefaults", "Ten99SolDefaultBoxMap", "Ten99SolOptions", "Ten99SolClassMap", "Ten99SolBoxMap", "Ten99SolImport", "NineForty", "Export", "FileListing" }, pages);
            // 940: each quarter's FUTA, 0.6% of the first 7,000 of each employee's wages. Every
            // employee is balanced to the year-end wages: E001 and E002 fill their 7,000 in the
            // first quarter; E003's fourth-quarter row (12,500) is 2,500 short of its 15,000, which
            // goes to its empty quarters 1-3 (833.33 each: 5.00), so the fourth takes 4,500 (27.00).
            Assert.Equal(new[] { "89.00", "5.00", "5.00", "27.00" }, xml.Root.Element("Company").Element("Liabilities").Elements().Select(l => Value(l, "LiabilityAmount")));
            // E004's 1,500 excess comes off the three quarters he worked (7,000 + 7,000 + 8,500), not
            // the fourth: his first 7,000 adds 42.00 to the first quarter, the fourth keeps 27.00.
            Assert.Equal(new[] { "131.00", "5.00", "5.00", "27.00" }, ended.Root.Element("Company").Element("Liabilities").Elements().Select(l => Value(l, "LiabilityAmount")));
            // With his first quarter empty (0 + 12,000 + 12,000) the excess comes off the second and
            // third: his 7,000 in the second (42.00), nothing taken from the fourth.
            Assert.Equal(new[] { "89.00", "47.00", "5.00", "27.00" }, emptyFirst.Root.Element("Company").Element("Liabilities").Elements().Select(l => Value(l, "LiabilityAmount")));
            // The 940's company fields: total payments 165,000, 144,000 over the 7,000 limit, no line 9.
            var f940 = xml.Root.Element("Company").Element("Company940Info");
            Assert.Equal("165000.00 144000.00 0.00 27.00", string.Join(" ", new[] { "TotalPayments", "PaymentsMoreThan7000", "FUTATaxAllIncrease", "QuarterFUTALiability4" }.Select(n => Value(f940, n))));
            Assert.Equal(new object[] { "NEC", "INT" }, types);
            // out.xml holds the vendors of gs1099 with their boxes.
            var vendors = xml.Root.Element("Company").Element("Vendors").Elements("Vendor").ToDictionary(v => (string)v.Attribute("VendorID"));
            Assert.Equal("7200.00", Value(vendors["V1002"].Element("Form1099Misc"), "NonEmployeeCompensation"));
            Assert.Equal("36000.00", (string)vendors["V1003"].Element("Form1099Misc").Element("Box1099").Attribute("Value"));
            Assert.True(new Syvetix.GALVADOR.XmlDataProvider(System.Text.Encoding.UTF8.GetBytes(xml.ToString())).HasAnnual1099MiscData);
            // The 1099-MISC e-filing needs a product item the registration service does not grant.
            Assert.Empty(filings);
            Assert.Empty(captions);
            // The consultant's box 7 goes to NEC box 1, the lawyer's boxes 7 and 1 add up in MISC box
            // 10, the unmapped landlord's box 1 by the default map; the repairs below the threshold
            // are left out.
            Assert.Equal("NEC 7200 SSN", StandIn.Scalar("AcmeApp", "SELECT Ten99Type || ' ' || BOX1 || ' ' || TINType FROM gs1099 WHERE VendorID = 'V1002'"));
            Assert.Equal("MISC 20000", StandIn.Scalar("AcmeApp", "SELECT Ten99Type || ' ' || BOX10 FROM gs1099 WHERE VendorID = 'V1001'"));
            Assert.Equal("MISC 36000", StandIn.Scalar("AcmeApp", "SELECT Ten99Type || ' ' || BOX1 FROM gs1099 WHERE VendorID = 'V1003'"));
            // The Export page saves the options, and keeps the e-mail the first page saved.
            Assert.Equal("5KA12", StandIn.Scalar("AcmeApp", "SELECT ValueData FROM gsOptions WHERE CompanyId = '0010' AND Name = 'Ten99TCCNumber'"));
            Assert.Equal("payroll@acme.example", StandIn.Scalar("AcmeApp", "SELECT ValueData FROM gsOptions WHERE CompanyId = '0010' AND Name = 'CompanyEmail'"));
            Assert.Equal(3, Convert.ToInt32(StandIn.Scalar("AcmeApp", "SELECT COUNT(*) FROM gs1099")));
            // With unmapped vendors excluded, the landlord (class RENT, no map) is skipped and the
            // vendors after him still load: the repairs, kept as no threshold applies.
            Assert.Equal("V1001 V1002 V1004", excluded);
            Assert.False(overrideForMisc);
            Assert.Equal("True NEC", restoredType);
        }

        /// <summary>
        /// A mapping page's grid keeps the saved rows it shows, stores the value of the item whose
        /// text was chosen, hands the row being edited to the table when it is left, and shows the
        /// saved rows again when the page is set up again.
        /// </summary>
        [Fact]
        public void TheMapperStoresTheChosenBoxAndKeepsTheSavedOnes()
        {
            var data = new DataTable();
            data.Columns.Add("SolBox");
            data.Columns.Add("Ten99Box");
            data.Rows.Add("Box3", "BOX2");
            object shown = null;
            UiDriver.Run(() =>
            {
                var sl = new DataTable();
                sl.Columns.Add("BoxNumber");
                sl.Rows.Add("Box1");
                sl.Rows.Add("Box3");
                var boxes = new DataTable();
                boxes.Columns.Add("Box");
                boxes.Columns.Add("PaymentAmount");
                boxes.Rows.Add("Box 1 Rents", "BOX1");
                boxes.Rows.Add("Box 2 Royalties", "BOX2");
                using (var f = new Form())
                {
                    var m = new Syvetix.Controls.GenericMapper { AllowMoreRows = true };
                    f.Controls.Add(m);
                    m.Init(new ArrayList { new Syvetix.Controls.GenericColumn(Syvetix.Controls.ColumnTypes.Combo, null, sl, null, "SL Box", 100, false, "BoxNumber", "BoxNumber"),
                        new Syvetix.Controls.GenericColumn(Syvetix.Controls.ColumnTypes.Combo, null, boxes, null, "1099 Box", 100, false, "Box", "PaymentAmount") }, data);
                    f.Show();
                    Application.DoEvents();
                    m.Grid.Rows[0].Cells[1].Value = "Box 1 Rents";
                    UiDriver.Call(m.Grid, "OnLeave", EventArgs.Empty);
                    Assert.Equal(new object[] { "Box3", "BOX1" }, data.Rows[0].ItemArray);
                    Assert.False(data.Rows[0].HasVersion(DataRowVersion.Proposed));
                    // A row begun and the page set up again (Back): the saved row shows.
                    m.Init((ArrayList)UiDriver.Field(m, "columns"), data.Copy());
                    m.Grid.Focus();
                    m.Grid.CurrentCell = m.Grid.Rows[1].Cells[0];
                    Application.DoEvents();
                    m.Grid.BeginEdit(false);
                    Application.DoEvents();
                    UiDriver.Call(m.Grid, "OnLeave", EventArgs.Empty);
                    f.Controls.Clear();
                    f.Controls.Add(m);
                    m.Init((ArrayList)UiDriver.Field(m, "columns"), data.Copy());
                    shown = m.Grid.Rows[0].Cells[0].Value;
                }
            });
            Assert.Equal("Box3", shown);
        }

        [Fact]
        public void QuarterlySutaReportOptionsAnd941ToExport()
        {
            var pages = new List<string>();
            int sutaRows = 0;
            string employees = null;
            XDocument xml = null;
            // The report choices an annual 1099 run saves, which every run reads back.
            StandIn.Scalar("AcmeApp", "DELETE FROM gsOptions WHERE CompanyId = '0010' AND Name IN ('ReportFedW2', 'ReportStateW2', 'ReportYearlyLocalW2', 'Report1099')");
            StandIn.Scalar("AcmeApp", "INSERT INTO gsOptions (CompanyId, Name, ValueData) VALUES ('0010', 'ReportFedW2', '0'), ('0010', 'ReportStateW2', '0'), ('0010', 'ReportYearlyLocalW2', '0'), ('0010', 'Report1099', '1')");
            var captions = UiDriver.Run(() =>
            {
                using (var w = Open("AcmeApp", "0010"))
                {
                    Get<RadioButton>(Page(w), "rbQuarterly").Checked = true;
                    pages.Add(Next(w));
                    Get<ComboBox>(Page(w), "year").Text = "2025";
                    Get<ComboBox>(Page(w), "quarter").SelectedIndex = 3;
                    Check(Page(w), new[] { "chksuta", "chklocalw2", "cb941" }, "chksuta", "chklocalw2", "cb941");
                    pages.Add(Next(w));
                    sutaRows = Get<DataGridView>(Page(w), "dgvSutaReport").Rows.Count;
                    Get<RadioButton>(Page(w), "rbYes").Checked = true;
                    pages.Add(Next(w));
                    // Each Yes/No question keeps its own answer; TIPS is the tip earning code (not
                    // ALTIP); CASDI is CA SDI.
                    Get<RadioButton>(Page(w), "rbPayPeriodYes").Checked = true;
                    Get<RadioButton>(Page(w), "rbNonWageYes").Checked = true;
                    Get<RadioButton>(Page(w), "rbPensionYes").Checked = true;
                    var avail = Get<ListBox>(Page(w), "lbEarningAvail");
                    avail.SelectedIndex = avail.Items.IndexOf("TIPS");
                    UiDriver.Call(Page(w), "btnAdd_Click", null, EventArgs.Empty);
                    Get<ComboBox>(Page(w), "cbSDICode").Text = "CASDI";
                    pages.Add(Next(w));
                    var mapping = (DataTable)UiDriver.Field(Page(w), "localCodeMappingData");
                    if (mapping.Rows.Count == 0)
                        mapping.Rows.Add("PHLWT", "PA", "Resident", "PC880000");
                    pages.Add(Next(w));
                    pages.Add(Next(w));
                    employees = Get<Label>(Page(w), "fillNbrOfEmployees").Text;
                    Get<CheckBox>(Page(w), "chkSemiWeekly").Checked = true;
                    pages.Add(Next(w));
                    Assert.True(State(w).RecalculatePayPeriods && State(w).IncludeNonWage && State(w).IncludePensionInSUTA);
                    // Export writes out.xml and opens the e-file wizard on it.
                    pages.Add(Next(w));
                    xml = XDocument.Load(State(w).ExportXMLPath);
                }
            });
            Assert.Equal(new[] { "ChooseTypes", "SUTAReport", "SUTAOptions", "SLAtlasLocalW2Mapper", "LocalW2IDs", "Q941", "Export", "FileListing" }, pages);
            Assert.Equal(2, sutaRows);
            // The quarter's SUTA worksheets (PA: 10,000 taxable of E003's 12,500, tax 374; NJ 336) and 941.
            var company = xml.Root.Element("Company");
            Assert.Equal("2025-12-31", Value(company, "ReportingDate"));
            Assert.Equal("1234567", Value(company.Elements("CompanySutaInfo").Single(e => (string)e.Attribute("State") == "PA"), "StateSutaID"));
            var e003 = company.Element("Employees").Elements("Employee").Single(e => (string)e.Attribute("EmployeeID") == "E003");
            Assert.Equal("12500.00", Value(e003.Element("Suta"), "QuarterlySutaWages"));
            Assert.Equal("2500.00", Value(e003.Element("Suta"), "QuarterlySutaExcessWages"));
            // E003's tips of the quarter (340 + 285.50); the gross SUTA wages with E001's non-wage
            // income (21,500 + 500) and E002's pension (16,000 + 1,200), as excess wages.
            Assert.Equal("PA 625.50", (string)e003.Element("StateOther").Attribute("State") + " " + Value(e003.Element("StateOther"), "QuarterlySutaTips"));
            var byId = company.Element("Employees").Elements("Employee").ToDictionary(e => (string)e.Attribute("EmployeeID"));
            Assert.Equal("22000.00 22000.00 17200.00", Value(byId["E001"].Element("Suta"), "QuarterlySutaWages") + " " + Value(byId["E001"].Element("Suta"), "QuarterlySutaExcessWages") + " " + Value(byId["E002"].Element("Suta"), "QuarterlySutaWages"));
            Assert.Equal(51700m, new GALVADOR.XmlDataProvider(System.Text.Encoding.UTF8.GetBytes(xml.ToString())).TotalEmployeesForStateColumn("0010", "PA", "QuarterlySutaWages"));
            // E002's CA SDI (a local tax code in SL) as California disability wages and tax.
            var sdi = byId["E002"].Element("StateOther");
            Assert.Equal("CA 4000.00 48.00", (string)sdi.Attribute("State") + " " + Value(sdi, "QuarterlyDisabilityWages") + " " + Value(sdi, "QuarterlyDisabilityTaxWithheld"));
            Assert.Equal("Semi-Weekly", Value(company, "PaymentFrequency"));
            Assert.Equal(new[] { "374.00", "336.00", "9840.00" }, company.Element("Liabilities").Elements().Select(l => Value(l, "LiabilityAmount")));
            Assert.Equal("51500.00", Value(company.Element("Company941Info"), "Total941Wages"));
            // The quarter's Philadelphia wage tax of E001, under its mapped code.
            var local = company.Element("Employees").Elements("Employee").First().Element("LocalW2");
            Assert.Equal("PC880000 880000 21500.00 808.56", (string)local.Attribute("LocalCode") + " " + (string)local.Attribute("MunicipalityCode") + " " + Value(local, "QuarterlyLocalWages") + " " + Value(local, "QuarterlyLocalTaxWithheld"));
            // The PA withholding return built from it: the quarter's PA wages and tax of the seed
            // (21,500 + 16,000 + 12,500; 660.05 + 491.20 + 383.75).
            var pa = GALVADOR.GALVADORCore.BuildForSelfSubmit(new GALVADOR.XmlDataProvider(System.Text.Encoding.UTF8.GetBytes(xml.ToString())), GALVADOR.SubmissionType.Filing, 102, new DateTime(2025, 10, 1), new DateTime(2025, 12, 31), GALVADOR.SourceWorkspaceType.PTM);
            Assert.Equal(new object[] { 50000m, 1535m }, new[] { "Quarterly State Wages", "Quarterly State Tax Withheld" }.Select(n => pa.Totals.Single(t => t.TotalName == n).Value));
            Assert.Equal("3", employees);
            Assert.Equal(new[] { "941 Information Must Be Edited" }, captions);
        }

        [Fact]
        public void OtherFilingsNewHireSsnvAnd401kToExport()
        {
            var pages = new List<string>();
            string lastMapped = null;
            XDocument xml = null;
            var captions = UiDriver.Run(() =>
            {
                using (var w = Open("AcmeApp", "0010"))
                {
                    Get<RadioButton>(Page(w), "rbSpecifyDateRanges").Checked = true;
                    pages.Add(Next(w));
                    Check(Page(w), new[] { "cbNewHire", "cbSSNV", "cb401k" }, "cbNewHire", "cbSSNV", "cb401k", "cbADP");
                    Get<DateTimePicker>(Page(w), "startdate").Value = new DateTime(2025, 10, 1);
                    Get<DateTimePicker>(Page(w), "enddate").Value = new DateTime(2025, 12, 31);
                    pages.Add(Next(w));
                    // The requester ID is required. Every employee is verified, but not the inactive.
                    pages.Add(Next(w));
                    Get<TextBox>(Page(w), "requesterid").Text = "R123";
                    Get<RadioButton>(Page(w), "yesallemps").Checked = true;
                    Get<RadioButton>(Page(w), "noinactive").Checked = true;
                    pages.Add(Next(w));
                    // The parent company is authorized for no 401(k) spec, so no provider is offered
                    // and Next stays off; the map page behind it is shown for a chosen provider.
                    pages.Add(Next(w));
                    State(w).Bank401k = new BankInfo("US-401K-Fidelity", "Fidelity NetBenefits", "302");
                    var map = (WizardPage)UiDriver.Call(UiDriver.Field(w, "swf"), "GetCachedPage", "Four01kMap");
                    map.WizSetupPage(NavigationDirection.Forward);
                    var userMaps = (DataTable)UiDriver.Field(map, "userMaps");
                    userMaps.Rows.Add("Four01kDeferral", "Deduction", "401K");
                    userMaps.Rows.Add("Four01kMatch", "Benefit", "401KM");
                    Assert.True(map.WizLeavingPage(NavigationDirection.Forward));
                    lastMapped = (string)StandIn.Scalar("AcmeApp", "SELECT Deduction || ' ' || MDSField FROM gs401kMap WHERE Bank = 'US-401K-Fidelity' AND Type = 'Deduction'");
                    Assert.True(State(w).ReportNewHire);
                    // The plan number of the options page, then the Export page behind the map.
                    State(w).Four01KPlanNumber = "FID-88231";
                    var export = (WizardPage)UiDriver.Call(UiDriver.Field(w, "swf"), "GetCachedPage", "Export");
                    export.WizSetupPage(NavigationDirection.Forward);
                    Assert.True(export.WizLeavingPage(NavigationDirection.Forward));
                    xml = XDocument.Load(State(w).ExportXMLPath);
                }
            });
            Assert.Equal(new[] { "PickDates", "SSNVOptions", "SSNVOptions", "Four01kOptions", "Four01kOptions" }, pages);
            Assert.Equal(new[] { "No Supported Banks" }, captions);
            Assert.Equal("401K Four01kDeferral", lastMapped);
            // The provider and plan; each employee's deferrals and match of the range (E001's June
            // deferral is outside it). E004, inactive, is not verified.
            var company = xml.Root.Element("Company");
            Assert.Equal("US-401K-Fidelity FID-88231", (string)company.Element("CompanyContribution401kInfo").Attribute("Type") + " " + Value(company.Element("CompanyContribution401kInfo"), "PlanNumber"));
            var employees = company.Element("Employees").Elements("Employee").ToDictionary(e => (string)e.Attribute("EmployeeID"));
            Assert.Equal(new[] { "E001", "E002", "E003" }, employees.Keys);
            Assert.Equal("430.00 215.00 320.00", Value(employees["E001"].Element("Contribution401k"), "Four01kDeferral") + " " + Value(employees["E001"].Element("Contribution401k"), "Four01kMatch") + " " + Value(employees["E002"].Element("Contribution401k"), "Four01kDeferral"));
        }

        [Fact]
        public void NewHireExportsTheHiresOfTheRange()
        {
            var pages = new List<string>();
            XDocument xml = null;
            UiDriver.Run(() =>
            {
                using (var w = Open("AcmeApp", "0010"))
                {
                    Get<RadioButton>(Page(w), "rbSpecifyDateRanges").Checked = true;
                    pages.Add(Next(w));
                    Check(Page(w), new[] { "cbNewHire" }, "cbNewHire", "cbSSNV", "cb401k", "cbADP");
                    Get<DateTimePicker>(Page(w), "startdate").Value = new DateTime(2025, 7, 1);
                    Get<DateTimePicker>(Page(w), "enddate").Value = new DateTime(2025, 9, 30);
                    pages.Add(Next(w));
                    pages.Add(Next(w));
                    xml = XDocument.Load(State(w).ExportXMLPath);
                }
            });
            Assert.Equal(new[] { "PickDates", "Export", "FileListing" }, pages);
            // E003 is the one hired from July to September.
            var company = xml.Root.Element("Company");
            Assert.Equal("2025-07-01 2025-09-30", Value(company, "NewHireStartDate") + " " + Value(company, "NewHireEndDate"));
            Assert.Equal(new[] { "E003" }, company.Element("Employees").Elements("Employee").Select(e => (string)e.Attribute("EmployeeID")));
            Assert.Equal("2025-09-15", Value(company.Element("Employees").Element("Employee"), "HireDate"));
        }

        [Fact]
        public void HostCallsAnswerFromTheCompanyDatabase()
        {
            string sql = Path.Combine(StandIn.NewFolder(), "update.sql");
            File.WriteAllText(sql, "CREATE TABLE gsUpdateCheck (Applied int)\nGO\nINSERT INTO gsUpdateCheck VALUES (1)\nGO\n");
            string admin = Path.Combine(StandIn.NewFolder(), "admin.sql");
            File.WriteAllText(admin, "CREATE TABLE gsUpdateAdmin (SysAdmin int)\nGO\nINSERT INTO gsUpdateAdmin VALUES (IS_SRVROLEMEMBER('sysadmin'))\nGO\n");
            object portion = null;
            ArrayList files = null, names = null;
            bool registered = false;
            int w2 = 0;
            DateTime hire = DateTime.MinValue, none = DateTime.MaxValue;
            var captions = UiDriver.Run(() =>
            {
                using (var w = new SolEFileWizard.SolEFileWizard())
                {
                w.Init(Args("AcmeApp", "0010"));
                w.SetRegistration(Program.GetRegistration(w.CompanyID, w.CompanyName));
                w.SetParentCompanyID(20450);
                w2 = (int)w.GetFormCount(2025, "W-2");
                hire = w.GetFirstHireAfter(new DateTime(2025, 1, 1));
                none = w.GetFirstHireAfter(new DateTime(2025, 12, 1));
                registered = w.RegistrationIsForPackage(60, "Microsoft", "Dynamics SL", "6.0");
                w.RunNewSQL(sql, StandIn.AdminPassword);
                w.GetUploadFiles("2025", out files, out names, null);
                portion = w.GetNextPageOfPortion(2025, "W2", "TypeYear");
                Assert.Equal("FedW2Pin", ((WizardPage)portion).Name);
                }
                // Signed in as the payroll login, the update script runs as sa, with the password given.
                using (var p = new SolEFileWizard.SolEFileWizard())
                {
                    p.Init(new[] { "SOLOMON60", "False", StandIn.Server, "AcmeApp", "payroll", "Payroll1", "0010" });
                    p.RunNewSQL(admin, StandIn.AdminPassword);
                }
            });
            Assert.Empty(captions);
            Assert.Equal(4, w2);
            Assert.Equal(new DateTime(2025, 9, 15), hire);
            Assert.Equal(DateTime.MinValue, none);
            Assert.True(registered);
            Assert.Equal(1, Convert.ToInt32(StandIn.Scalar("AcmeApp", "SELECT Applied FROM gsUpdateCheck")));
            Assert.Equal(1, Convert.ToInt32(StandIn.Scalar("BirchApp", "SELECT Applied FROM gsUpdateCheck")));
            Assert.Equal(1, Convert.ToInt32(StandIn.Scalar("AcmeApp", "SELECT SysAdmin FROM gsUpdateAdmin")));
            int at = names.IndexOf("W2Federal.dat");
            string dump = Unzip((byte[])files[at]);
            Assert.StartsWith("EmpId\tCalYr\tFedWages", dump);
            Assert.Equal(5, dump.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
        }

        [Fact]
        public void W2FormsUploadTheCompressedExportAndStartTheImport()
        {
            // Under Mono the forms client's base class swaps the domain's configuration for the web
            // one, after which no setting reads: it runs in a domain of its own.
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            AppDomain domain = AppDomain.CreateDomain("W2Export", null, setup);
            try
            {
                domain.DoCallBack(UploadW2Forms);
                Assert.Equal("", domain.GetData("captions"));
                // The forms stand-in took the upload (it unzips and parses it) and started an import.
                Assert.True((int)domain.GetData("import") > 0);
                Assert.Contains("187,500.00", (string)domain.GetData("totals"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void UploadW2Forms()
        {
            string totals = null;
            int import = 0;
            var captions = UiDriver.Run(() =>
            {
                using (var w = Open("AcmeApp", "0010"))
                {
                    var pin = (WizardPage)w.GetNextPageOfPortion(2025, "W2", "TypeYear");
                    pin.WizSetupPage(NavigationDirection.Forward);
                    Get<TextBox>(pin, "pin").Text = "AB12CD34";
                    pin.WizLeavingPage(NavigationDirection.Forward);
                    var upload = (WizardPage)w.GetNextPageOfPortion(2025, "W2", "FedW2Pin");
                    upload.WizSetupPage(NavigationDirection.Forward);
                    totals = upload.Name + ": " + Get<Label>(upload, "lblTotals").Text;
                    import = w.ImportID();
                }
            });
            AppDomain.CurrentDomain.SetData("captions", string.Join("|", captions));
            AppDomain.CurrentDomain.SetData("import", import);
            AppDomain.CurrentDomain.SetData("totals", totals);
        }

        [Fact]
        public void Forms1099PortionEndsInTheExportAndItsFinalXml()
        {
            var pages = new List<string>();
            XDocument xml = null;
            var captions = UiDriver.Run(() =>
            {
                using (var w = new SolEFileWizard.SolEFileWizard())
                using (var host = new Form())
                {
                    w.Init(Args("AcmeApp", "0010"));
                    var ri = Program.GetRegistration(w.CompanyID, w.CompanyName);
                    w.SetRegistration(ri);
                    w.SetParentCompanyID(ri.ParentCompanyID);
                    host.Show();
                    // As the Center's forms screen: each page set up and left as the WizardControl does it.
                    for (var page = (WizardPage)w.GetNextPageOfPortion(2025, "1099", "TypeYear"); page != null; page = (WizardPage)w.GetNextPageOfPortion(2025, "1099", page.Name))
                    {
                        pages.Add(page.Name);
                        host.Controls.Clear();
                        host.Controls.Add(page);
                        page.WizSetupPage(NavigationDirection.Forward);
                        page.WizPerformPageAction(NavigationDirection.Forward);
                        if (page.Name == "Ten99BasicInfo")
                            Get<TextBox>(page, "tcc").Text = "5KA12";
                        // (the choices an earlier run saved are set back to the defaults)
                        foreach (string choice in new[] { "radGP", "newno", "rbNoRemapBoxes", "noclassmap", "noreimport" })
                            if (page.Controls.Find(choice, true).Length > 0)
                                Get<RadioButton>(page, choice).Checked = true;
                        Assert.True(page.WizLeavingPage(NavigationDirection.Forward));
                    }
                    using (var final = new StreamReader(w.GetFinalXML()))
                        xml = XDocument.Load(final);
                }
            });
            Assert.Empty(captions);
            Assert.Equal(new[] { "Ten99BasicInfo", "Ten99Source", "Ten99SolDefaults", "Ten99SolOptions", "Ten99SolImport", "Export" }, pages);
            // The seeded vendors over the threshold: the lawyer, the consultant and the landlord.
            Assert.Equal(new[] { "V1001", "V1002", "V1003" }, xml.Root.Element("Company").Element("Vendors").Elements("Vendor").Select(v => (string)v.Attribute("VendorID")));
        }

        [Fact]
        public void Annual1099FromATabDelimitedFile()
        {
            string file = Path.Combine(StandIn.NewFolder(), "vendors.tab");
            File.WriteAllText(file, "VendorID\tTIN\tVendor Name\tAddress\tCity\tState\tZip\t1099 Type\tBox1\tBox7\n"
                + "T100\t23-1112223\tHarbor Storage LLC\t5 Dock St\tErie\tPA\t16501\tMISC\t12000\t\n"
                + "T200\t123-45-6799\tJon Ellis\t77 Pine Rd\tMedia\tPA\t19063\tMISC\t\t3400\n");
            var pages = new List<string>();
            var captions = new List<string>();
            Exception error = null;
            // Its own STA thread, not UiDriver's: the page's Browse dialog is answered with the file
            // (any other window is recorded and closed).
            var thread = new System.Threading.Thread(() =>
            {
                var timer = new Timer { Interval = 50 };
                timer.Tick += (o, e) =>
                {
                    foreach (Form f in new List<Form>(Forms()))
                    {
                        if (!f.Modal || !f.Visible)
                            continue;
                        if (f.Text != "Browse to Vendor Spreadsheet")
                        {
                            captions.Add(f.Text);
                            f.Close();
                            continue;
                        }
                        foreach (Control c in new List<Control>(All(f)))
                            if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                                c.Text = file;
                        foreach (Control c in new List<Control>(All(f)))
                            if (c is Button && c.Text.Replace("&", "") == "Open")
                                ((Button)c).PerformClick();
                    }
                };
                timer.Start();
                try
                {
                    using (var w = Open("AcmeApp", "0010"))
                    {
                        Annual(w, "chk1099");
                        pages.Add(Next(w));
                        pages.Add(Next(w));
                        Get<RadioButton>(Page(w), "radXL").Checked = true;
                        pages.Add(Next(w));
                        UiDriver.Call(Page(w), "bBrowse_Click", null, EventArgs.Empty);
                        pages.Add(Next(w));
                    }
                }
                catch (Exception ex) { error = ex; }
                timer.Stop();
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
            Assert.True(error == null, string.Join(",", pages) + " " + error);
            Assert.Equal(new[] { "Ten99BasicInfo", "Ten99Source", "Ten99ExcelImport", "Export" }, pages.Concat(captions));
            Assert.Equal("Imported MISC 12000 Harbor Storage LLC", StandIn.Scalar("AcmeApp", "SELECT DataSource || ' ' || Ten99Type || ' ' || BOX1 || ' ' || VendorName FROM gs1099 WHERE VendorID = 'T100'"));
            Assert.Equal("3400", StandIn.Scalar("AcmeApp", "SELECT BOX7 FROM gs1099 WHERE VendorID = 'T200'"));
        }

        private static IEnumerable<Form> Forms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        private static string Unzip(byte[] data)
        {
            using (var gz = new System.IO.Compression.GZipStream(new MemoryStream(data), System.IO.Compression.CompressionMode.Decompress))
            using (var r = new StreamReader(gz))
                return r.ReadToEnd();
        }
    }
}
