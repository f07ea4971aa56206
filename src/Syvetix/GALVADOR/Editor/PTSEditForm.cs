/*
 * Builds the advanced mode editor for one filing. It gets the fields the filing uses, creates one
 * panel per company for each concrete panel type that supports them, initializes each panel with
 * the unedited data, and places the panels on tabs. Panels are also registered in typed
 * dictionaries keyed by CompanyID, which PTSEditorDataProvider reads. DataProvider wraps the form,
 * so callers receive the edited values with unedited employee fields merged back in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.GALVADOR.Editor.Controls;

namespace Syvetix.GALVADOR.Editor
{
    /// <summary>
    /// The advanced mode editor: shows the payroll data one filing uses, as editor panels per
    /// company, and hands the edited data on through DataProvider.
    /// </summary>
    public class PTSEditForm : Form
    {
        /// <summary>
        /// The form last opened; the required-field checks report to it.
        /// </summary>
        public static PTSEditForm CurrentForm { get; private set; }

        // The panels by CompanyID, read by PTSEditorDataProvider.
        public readonly Dictionary<string, CompanyInfoEditor> CompanyInfoEditors = new Dictionary<string, CompanyInfoEditor>();
        public readonly Dictionary<string, ContactInfoEditor> ContactInfoEditors = new Dictionary<string, ContactInfoEditor>();
        public readonly Dictionary<string, DesignatedEntityInfoEditor> DesignatedEntityInfoEditors = new Dictionary<string, DesignatedEntityInfoEditor>();
        public readonly Dictionary<string, CompanyAdditionalInfoEditor> CompanyAdditionalInfoEditors = new Dictionary<string, CompanyAdditionalInfoEditor>();
        public readonly Dictionary<string, CompanyALEMemberInfoEditor> CompanyALEMemberInfoEditors = new Dictionary<string, CompanyALEMemberInfoEditor>();
        public readonly Dictionary<string, CompanyOtherALEMemberInfoEditor> CompanyOtherALEMemberInfoEditors = new Dictionary<string, CompanyOtherALEMemberInfoEditor>();
        public readonly Dictionary<string, EmployeeFederalInfoEditor> EmployeeFederalInfoEditors = new Dictionary<string, EmployeeFederalInfoEditor>();
        public readonly Dictionary<string, EmployeeStateInfoEditor> EmployeeStateInfoEditors = new Dictionary<string, EmployeeStateInfoEditor>();
        public readonly Dictionary<string, EmployeeLocalInfoEditor> EmployeeLocalInfoEditors = new Dictionary<string, EmployeeLocalInfoEditor>();
        public readonly Dictionary<string, Employee1094InfoEditor> Employee1094InfoEditors = new Dictionary<string, Employee1094InfoEditor>();
        public readonly Dictionary<string, WorksiteInfoEditor> WorksiteInfoEditors = new Dictionary<string, WorksiteInfoEditor>();
        /// <summary>
        /// UpdateTotal looks up a company's totals panel here.
        /// </summary>
        public readonly Dictionary<string, TotalsInfoEditor> TotalsLocalInfoEditors = new Dictionary<string, TotalsInfoEditor>();
        public readonly Dictionary<string, VendorInfoEditor> VendorInfoEditors = new Dictionary<string, VendorInfoEditor>();
        public readonly Dictionary<string, RecipientInfoEditor> RecipientInfoEditors = new Dictionary<string, RecipientInfoEditor>();

        /// <summary>
        /// Every panel kept, across all companies, in creation order. The error count is summed
        /// over this list.
        /// </summary>
        private List<BasePTSEditControl> Editors = new List<BasePTSEditControl>();
        /// <summary>
        /// The provider given to the constructor; EditedDataProvider fills in fields from it that
        /// no grid shows.
        /// </summary>
        private IDataProvider UneditedData;

        private Label lblFiling;
        private Label lblErrors;
        private TabControl tabControl1;
        private Button btnOK;
        private Button btnCancel;

        /// <param name="filingPaymentType">"Filing" or "Payment": which specs of the atlas to read.</param>
        /// <param name="jurisdiction">"US", "US-OH" or a local "US-PA-…"; gives the state and local code.</param>
        public PTSEditForm(string filingPaymentType, string jurisdiction, string atlasType, int atlasID, IDataProvider dataProvider, string friendlyName, string taxType, string subType)
        {
            InitializeComponent();
            // Set before any panel is created or initialized, so CurrentForm is always the most
            // recently constructed form.
            CurrentForm = this;
            UneditedData = dataProvider;
            lblFiling.Text = string.Format("{0}  ({1} {2} {3} {4})", friendlyName, jurisdiction, atlasType, taxType, subType);

            // Example: "US" gives no state and no local code. "US-OH" (length 5) gives state "OH"
            // and no local code. A longer "US-PA-…" gives state "PA" and uses the whole
            // jurisdiction as the local code.
            string state = jurisdiction != null && jurisdiction.Length >= 5 ? jurisdiction.Substring(3, 2) : null;
            string localCode = jurisdiction != null && jurisdiction.Length > 5 ? jurisdiction : null;

            var utilizedData = PTSEditorUtils.GetUtilizedData(filingPaymentType, atlasID, jurisdiction, atlasType, dataProvider);
            // Abstract types are left out because Activator cannot create them.
            var editorTypes = PTSEditorUtils.GetAllEditControlTypes().Where(t => !t.IsAbstract).ToList();
            var companies = dataProvider.Companies.ToList();
            var pages = new Dictionary<string, FlowLayoutPanel>();

            foreach (var company in companies)
            {
                string companyID = company.GetString("CompanyID");
                foreach (Type editorType in editorTypes)
                {
                    // Each concrete type is created once per company, which needs a parameterless
                    // constructor. A panel that does not support the utilized data is disposed
                    // right away.
                    var editor = (BasePTSEditControl)Activator.CreateInstance(editorType);
                    if (!editor.SupportsData(utilizedData))
                    {
                        editor.Dispose();
                        continue;
                    }
                    // Each kind of panel has the dictionary whose values are of its type.
                    var dictionary = GetType().GetFields().Select(f => f.GetValue(this)).OfType<IDictionary>().FirstOrDefault(d => d.GetType().GetGenericArguments()[1] == editorType);
                    // Found by reflection as the first public field holding an IDictionary whose
                    // value type is exactly this panel type. A panel type with no matching field
                    // is still kept and shown, just not registered.
                    if (dictionary != null)
                        dictionary[companyID] = editor;
                    // The Tag carries the company ID into Init and into the tab names below.
                    editor.Tag = companyID;
                    Editors.Add(editor);
                }
            }

            // The panels get the unedited data; the totals panel, initialized last, reads the
            // others through DataProvider.
            foreach (var editor in Editors.OrderBy(e => e.InitializationOrder))
                editor.Init(utilizedData, dataProvider, (string)editor.Tag, state, localCode, atlasType, this);

            // Adding in AddOrder sets the order of panels within a page and the order in which
            // tabs appear, since a tab is created when its first panel arrives.
            foreach (var editor in Editors.OrderBy(e => e.AddOrder))
            {
                // With one company a page is named by ControlType alone. With several, the company
                // ID is prefixed, so company "A" gives "A Employees".
                string page = companies.Count > 1 ? editor.Tag + " " + editor.ControlType : editor.ControlType;
                if (!pages.ContainsKey(page))
                {
                    var tabPage = new TabPage(page);
                    // Top-down without wrapping stacks the panels vertically, and the page scrolls
                    // when they overflow.
                    pages[page] = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
                    tabPage.Controls.Add(pages[page]);
                    tabControl1.TabPages.Add(tabPage);
                }
                // Grids fill the width of their page.
                if (editor.ControlType != "Company")
                    editor.MinimumSize = new Size(tabControl1.ClientSize.Width - 40, 260);
                pages[page].Controls.Add(editor);
            }

            // Shows the error count of the freshly initialized panels.
            UpdateFormErrorLables();
        }

        /// <summary>
        /// The edited data, read from the panels when it is enumerated.
        /// </summary>
        public IDataProvider DataProvider
        {
            // Returns a new wrapper on each read. Because it holds the form, the panel values are
            // taken when the data is enumerated, not when this property is read.
            get { return new EditedDataProvider(this, UneditedData); }
        }

        /// <summary>
        /// The panels' employee rows keep the fields of the unedited rows that no grid shows (a
        /// column the spec only totals, say), so a build changes only what the user changed.
        /// </summary>
        private class EditedDataProvider : PTSEditorDataProvider
        {
            private readonly IDataProvider unedited;

            public EditedDataProvider(PTSEditForm form, IDataProvider unedited) : base(form)
            {
                this.unedited = unedited;
            }

            public override IEnumerable<Dictionary<string, object>> FederalEmployees(string companyID)
            {
                // Panel rows are matched to unedited rows by CompanyID and EmployeeID.
                return WithFieldsNotShown(base.FederalEmployees(companyID), unedited.FederalEmployees(companyID), "CompanyID", "EmployeeID");
            }

            public override IEnumerable<Dictionary<string, object>> EmployeeForState(string companyID, string employeeID, string state)
            {
                // The unedited rows are read for the whole state with no employee filter. Matching
                // on company, employee and state then merges only into the rows the panel
                // returned.
                return WithFieldsNotShown(base.EmployeeForState(companyID, employeeID, state), unedited.EmployeeForState(companyID, null, state), "CompanyID", "EmployeeID", "State");
            }

            /// <summary>
            /// Adds to each panel row the fields it lacks from the unedited row with the same key
            /// values joined by "|". For example, CompanyID "A" and EmployeeID "7" give "A|7".
            /// Existing fields are never overwritten, a row with no match passes through unchanged,
            /// and rows are changed in place as they are yielded.
            /// </summary>
            private static IEnumerable<Dictionary<string, object>> WithFieldsNotShown(IEnumerable<Dictionary<string, object>> rows, IEnumerable<Dictionary<string, object>> uneditedRows, params string[] keys)
            {
                Func<Dictionary<string, object>, string> key = row => string.Join("|", keys.Select(k => row.GetString(k)));
                // When several unedited rows share a key, only the first is used.
                var unedited = uneditedRows.GroupBy(key).ToDictionary(g => g.Key, g => g.First());
                foreach (var row in rows)
                {
                    Dictionary<string, object> was;
                    if (unedited.TryGetValue(key(row), out was))
                        foreach (var field in was.Where(f => !row.ContainsKey(f.Key)))
                            row.Add(field.Key, field.Value);
                    yield return row;
                }
            }
        }

        /// <summary>
        /// Shows how many fields on the panels are in error.
        /// </summary>
        public void UpdateFormErrorLables()
        {
            // Example: a total of 1 shows the singular text, and 0 hides the label.
            int errors = Editors.Sum(e => e.GetCurrentErrors());
            lblErrors.Text = errors == 1 ? "1 field needs attention." : string.Format("{0} fields need attention.", errors);
            lblErrors.Visible = errors > 0;
        }

        /// <summary>
        /// Recalculates a company's total after a cell of that column changed.
        /// </summary>
        public void UpdateTotal(string companyID, string fieldName)
        {
            // A company without a totals panel is ignored.
            if (TotalsLocalInfoEditors.ContainsKey(companyID))
                TotalsLocalInfoEditors[companyID].UpdateTotal(fieldName, true);
        }

        /// <summary>
        /// Places the filing label across the top, the tab control anchored on all sides, and the
        /// error label and the OK and Cancel buttons at the bottom. The buttons' DialogResult
        /// values close a form shown as a dialog, and Escape acts as Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFiling = new Label();
            this.lblErrors = new Label();
            this.tabControl1 = new TabControl();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblFiling
            // 
            this.lblFiling.Name = "lblFiling";
            this.lblFiling.Dock = DockStyle.Top;
            this.lblFiling.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblFiling.Height = 28;
            this.lblFiling.Padding = new Padding(6, 6, 0, 0);
            // 
            // tabControl1
            // 
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Location = new Point(6, 32);
            this.tabControl1.Size = new Size(988, 620);
            // 
            // lblErrors
            // 
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblErrors.AutoSize = true;
            this.lblErrors.ForeColor = Color.Red;
            this.lblErrors.Location = new Point(8, 668);
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(826, 662);
            this.btnOK.Size = new Size(80, 26);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(912, 662);
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.Text = "Cancel";
            // 
            // PTSEditForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(1000, 696);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblErrors);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblFiling);
            this.Name = "PTSEditForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Advanced Mode Editor";
            this.ResumeLayout(false);
        }
    }
}
