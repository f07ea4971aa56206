/*
 * Runs GALVADORStandardBuilder.EditAndBuild so that the PTSEditForm editor opens during the build,
 * then drives that form like a user and checks the OHW2.txt it writes. WithEditor runs the build
 * on an STA thread and polls for the visible editor, and a drive callback reads totals and
 * footers, types into grid cells, adds and deletes rows, and closes the form with OK or Cancel.
 * The build then writes into a fresh temporary folder that the test reads back and deletes. The
 * last test uses no build: it calls EmployeeFederalInfoEditor.Init on a rewritten payroll to check
 * which employees the new-hire grid keeps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Syvetix.GALVADOR;
using Syvetix.GALVADOR.Editor;
using Syvetix.GALVADOR.Editor.Controls;
using Syvetix.StandAloneFiler;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// Advanced mode: the payroll edited in PTSEditForm before a build, against the web-service
    /// stand-in that ./test.sh starts (atlas 106, an Ohio W-2 wage file).
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// The edit function changes the raw XML text before it is parsed, so a test can add or
        /// replace elements with plain string replacement. With a null edit the file is loaded
        /// unchanged.
        /// </summary>
        private static XmlDataProvider Payroll(Func<string, string> edit = null)
        {
            string xml = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "editor-payroll.xml"));
            return new XmlDataProvider(System.Text.Encoding.UTF8.GetBytes(edit == null ? xml : edit(xml)));
        }

        /// <summary>
        /// The period is the whole of calendar 2025.
        /// </summary>
        private static AtlasEFiling OhioW2()
        {
            return new AtlasEFiling(106, SubmissionType.Filing, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31));
        }

        /// <summary>
        /// Each call gets its own folder, so the Cancel and OK builds in one test never share an
        /// OHW2.txt. A test deletes its folder only after all its assertions pass.
        /// </summary>
        private static string NewOutputDirectory()
        {
            string output = Path.Combine(Path.GetTempPath(), "editor-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(output);
            return output;
        }

        /// <summary>
        /// Walks the tree depth first and yields each control before its children, so First()
        /// returns the earliest match in that order.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        /// <summary>
        /// Returns the first grid found in that walk, so each editor is expected to hold one
        /// employee grid.
        /// </summary>
        private static DataGridView Grid(Control editor)
        {
            return All(editor).OfType<DataGridView>().First();
        }

        /// <summary>
        /// Types into a cell as the user does: focus, edit, leave the editor.
        /// </summary>
        private static void Type(DataGridView grid, int row, string column, string text)
        {
            // Committing through the editing control with EndEdit follows the grid's normal
            // end-edit path. Writing Cell.Value directly would skip that path, so the editor would
            // not update its totals and footers the way it does for typing.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>
        /// Runs the build on an STA thread; once the editor shows, drive(form) plays the user.
        /// </summary>
        private static void WithEditor(Action build, Action<PTSEditForm> drive)
        {
            // Set on the worker thread and read only after Join. A failure in drive is stored
            // here, before any exception from build.
            Exception error = null;
            var thread = new Thread(() =>
            {
                // A Forms timer ticks only while this thread runs a message loop, so the polling
                // happens while build has the editor open.
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    var form = PTSEditForm.CurrentForm;
                    // Until the editor exists and is shown, the tick just waits for the next one.
                    if (form == null || !form.Visible)
                        return;
                    // The timer stops before drive runs, so drive runs once even though clicking
                    // and validating pump messages that could fire another tick.
                    timer.Stop();
                    // On failure the form is closed so that build can return and the thread can
                    // end, instead of waiting out the two-minute Join.
                    try { drive(form); }
                    catch (Exception ex) { error = ex; form.Close(); }
                };
                timer.Start();
                // Keeps build's exception only when drive has not failed first, because drive's
                // error is the first one to go wrong.
                try { build(); }
                catch (Exception ex) { error = error ?? ex; }
            });
            // WinForms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The limit is 120000 ms, or two minutes. If it runs out, the test fails while the
            // worker thread is still alive.
            Assert.True(thread.Join(120000), "the editor did not close");
            // The exception from the worker thread is wrapped so that its stack survives as the
            // InnerException.
            if (error != null)
                throw new Exception("editing failed", error);
        }

        [Fact]
        public void EditAndBuildBuildsTheEditedPayrollAndTheEditsRoundTrip()
        {
            string output = NewOutputDirectory();
            var eFiling = OhioW2();
            string totalBefore = null, totalAfter = null, footer = null, stateFooter = null, errors = null;
            bool errorsCleared = false;
            IDataProvider edited = null;

            // From the asserted figures, the three payroll employees have federal wages of 50,000,
            // 30,000 and 20,000, which total 100,000.
            WithEditor(() => new GALVADORStandardBuilder().EditAndBuild(eFiling, Payroll(), (t, n) => { }, output), form =>
            {
                // The totals editors are keyed by company ID, and the text box shows the total as
                // formatted currency.
                var totals = All(form.TotalsLocalInfoEditors["C1"]).OfType<KeyValueTextControl>().First(c => c.FieldName == "FederalWages");
                totalBefore = totals.TextBox.Text;

                ((TabControl)form.Controls["tabControl1"]).SelectedIndex = 1;
                // This footer is read before any edit, so it shows the state wages as loaded.
                stateFooter = All(form.EmployeeStateInfoEditors["C1"]).OfType<Label>().First(l => l.Text.Contains("State Wages")).Text;
                var federal = Grid(form.EmployeeFederalInfoEditors["C1"]);
                // Row 1 goes from 30,000 to 35,000.
                Type(federal, 1, "FederalWages", "35000");
                Type(Grid(form.EmployeeStateInfoEditors["C1"]), 1, "AnnualStateWages", "34000");
                // The federal editor's only link adds a row. OnLinkClicked is called as a click
                // would call it.
                var newRow = All(form.EmployeeFederalInfoEditors["C1"]).OfType<LinkLabel>().Single();
                UiDriver.Call(newRow, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(newRow.Links[0]));
                // The added row is taken as the grid's last row.
                int added = federal.Rows.Count - 1;
                Type(federal, added, "FirstName", "Gus");
                Type(federal, added, "LastName", "Hill");
                Type(federal, added, "SSN", "456789012");
                Type(federal, added, "FederalWages", "10000");
                // 100,000 − 30,000 + 35,000 for row 1, plus 10,000 for Hill, gives 115,000.
                totalAfter = totals.TextBox.Text;
                // The delete handler acts on the current row, so row 2 (20,000 in federal wages)
                // is selected first.
                federal.CurrentCell = federal.Rows[2].Cells["LastName"];
                UiDriver.Call(form.EmployeeFederalInfoEditors["C1"], "rowDeleteContextMenuClick", null, EventArgs.Empty);
                // 115,000 − 20,000 gives 95,000.
                footer = All(form.EmployeeFederalInfoEditors["C1"]).OfType<Label>().First(l => l.Text.Contains("Federal Wages")).Text;

                var ein = All(form.CompanyInfoEditors["C1"]).OfType<KeyValueTextControl>().First(c => c.FieldName == "EIN");
                // An empty EIN is the one failure behind "1 field needs attention."; refilling it
                // and validating again must hide the label.
                ein.TextBox.Text = "";
                ((TabControl)form.Controls["tabControl1"]).SelectedIndex = 0;
                form.ValidateChildren();
                errors = form.Controls["lblErrors"].Visible ? form.Controls["lblErrors"].Text : "";
                ein.TextBox.Text = "311234567";
                form.ValidateChildren();
                errorsCleared = !form.Controls["lblErrors"].Visible;

                // The provider is captured before OK so that the round trip below can compare the
                // edited data.
                edited = form.DataProvider;
                ((Button)form.Controls["btnOK"]).PerformClick();
            });

            Assert.Equal("$100,000.00", totalBefore);
            Assert.Equal("$115,000.00", totalAfter);
            Assert.Contains("$95,000.00", footer);
            Assert.Contains("State Wages (Box 16): $80,000.00", stateFooter);
            Assert.Equal("1 field needs attention.", errors);
            Assert.True(errorsCleared);
            // The preset total is handed on for the filing's state, with no local code.
            var preset = edited.OverrideTotalsForState("C1", "OH").Single();
            // LocalCode is empty, which leaves two spaces between OH and the value.
            Assert.Equal("SocialSecurityTaxWithheld OH  6200.00", preset["TotalName"] + " " + preset["State"] + " " + preset["LocalCode"] + " " + preset["TotalValue"]);

            string[] efile = File.ReadAllLines(Path.Combine(output, "OHW2.txt"));
            // The deleted employee leaves three RW records. There are two RS records, so the added
            // employee has no state row.
            Assert.Equal(new[] { "RA", "RE", "RW", "RW", "RW", "RS", "RS", "RT", "RV", "RF" }, efile.Select(l => l.Substring(0, 2)));
            // Names are written in upper case, so Hill's record reads "GUS".
            Assert.Contains(efile, l => l.StartsWith("RW456789012GUS"));
            Assert.DoesNotContain(efile, l => l.Contains("FOX"));
            // The SSN 234567890 record holds the typed 34,000 in cents, written as 00003400000.
            Assert.Contains(efile, l => l.StartsWith("RS39234567890") && l.Contains("00003400000"));
            // After RT come a seven-digit count of 3 and 15 digits of cents, here 95,000.00, which
            // matches the edited grid.
            Assert.StartsWith("RT0000003000000009500000", efile.Single(l => l.StartsWith("RT")));
            // The RV amount is 84,000.00, written in cents.
            Assert.StartsWith("RV000000008400000", efile.Single(l => l.StartsWith("RV")));

            // The edits written as payroll XML load back the same.
            var again = new XmlDataProvider(DataProviderToXml.GetXmlFile(edited, eFiling.Jurisdiction, eFiling.Type));
            // Lists the company name and EIN, each federal employee's ID, last name, SSN and
            // wages, and each OH employee's state wages. Equal lists from both providers mean the
            // round trip kept these fields.
            Func<IDataProvider, string> dump = p => string.Join("\n",
                p.Companies.Select(c => c.GetString("CompanyName") + " " + c.GetString("EIN"))
                 .Concat(p.FederalEmployees("C1").Select(e => e.GetString("EmployeeID") + " " + e.GetString("LastName") + " " + e.GetString("SSN") + " " + e.GetDecimal("FederalWages").ToString("0.00")))
                 .Concat(p.EmployeesForState("C1", "OH").Select(e => e.GetString("EmployeeID") + " " + e.GetDecimal("AnnualStateWages").ToString("0.00"))));
            Assert.Equal(dump(edited), dump(again));
            Assert.Contains("Hill 456789012 10000.00", dump(again));
            // The same 95,000 that the RT record carries.
            Assert.Equal(95000m, again.TotalFederalEmployeeColumn("C1", "FederalWages"));
            Directory.Delete(output, true);
        }

        [Fact]
        public void CancelBuildsTheDataAsItWasAndOkChangesOnlyTheEdit()
        {
            // Runs a whole edit and build, sets row 0's federal wages to 1, and closes with the
            // named button. It returns only the RT and RV records.
            Func<string, string[]> totalsAfter = button =>
            {
                string output = NewOutputDirectory();
                WithEditor(() => new GALVADORStandardBuilder().EditAndBuild(OhioW2(), Payroll(), (t, n) => { }, output), form =>
                {
                    ((TabControl)form.Controls["tabControl1"]).SelectedIndex = 1;
                    Type(Grid(form.EmployeeFederalInfoEditors["C1"]), 0, "FederalWages", "1");
                    ((Button)form.Controls[button]).PerformClick();
                });
                string[] totals = File.ReadAllLines(Path.Combine(output, "OHW2.txt")).Where(l => l.StartsWith("RT") || l.StartsWith("RV")).ToArray();
                Directory.Delete(output, true);
                return totals;
            };
            // Cancel runs first and OK second, each with a fresh provider and folder, so neither
            // run sees the other's edit.
            string[] cancel = totalsAfter("btnCancel"), ok = totalsAfter("btnOK");

            // With Cancel, the build keeps three employees and 100,000.00 in wages.
            Assert.StartsWith("RT0000003000000010000000", cancel[0]);
            // Federal wages 50,000.00 edited to 1.00; the totals the grid does not show (social
            // security tax withheld) and the state totals stay as they were.
            Assert.Equal(cancel[0].Substring(0, 9) + "000000005000100" + cancel[0].Substring(24), ok[0]);
            // The RV record is the same either way.
            Assert.Equal(cancel[1], ok[1]);
        }

        [Fact]
        public void TheNewHireGridHoldsTheHiresOfTheCompanysPeriod()
        {
            // The payroll is given a July 1 to September 30, 2025 period. SSN 123456789 is hired
            // in 2019 and SSN 234567890 on 2025-08-04, and the third employee has no hire date.
            var dp = Payroll(xml => xml.Replace("<ReportingDate Value=\"2025-12-31\"/>", "<StartDate Value=\"2025-07-01\"/><EndDate Value=\"2025-09-30\"/>")
                .Replace("<SSN Value=\"123456789\"/>", "<SSN Value=\"123456789\"/><HireDate Value=\"2019-03-04\"/>")
                .Replace("<SSN Value=\"234567890\"/>", "<SSN Value=\"234567890\"/><HireDate Value=\"2025-08-04\"/>"));
            // Only the looping function, ForEachNewHireEmployee, and the HireDate field are set
            // up, with two null function parameters.
            var employees = new UtilizedDataCollector.LoopingDataEntity
            {
                Name = "Employees",
                Function = (Func<IDataProvider, string, DateTime, DateTime, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachNewHireEmployee,
                FunctionParams = new List<string> { null, null }
            };
            var fields = new List<UtilizedDataCollector.UtilizedDataField> { new UtilizedDataCollector.UtilizedDataField { FieldName = "HireDate", DataType = "System.DateTime", ParentDataEntity = employees } };
            List<string> hired = null;
            UiDriver.Run(() =>
            {
                var editor = new EmployeeFederalInfoEditor();
                editor.Init(fields, dp, "C1", null, null, "New Hire", null);
                hired = editor.FederalEmployees("C1").Select(e => (string)e["LastName"]).ToList();
            });
            // Only the hire dated inside the period is kept. The 2019 hire and the employee with
            // no hire date are left out.
            Assert.Equal(new[] { "Diaz" }, hired);
        }
    }
}
