/*
 * Loads one company's 1095-C employees, each with its dependents, and lets the user edit the
 * selected employee's monthly coverage and dependents in two grids. Init fills the BindingList and
 * binds the list box, and each selection change rebinds both grids through ShowEmployee. An edit
 * in the Month 0 row is copied to every coverage row of that employee. FederalEmployees and
 * Dependents turn the edited objects back into dictionaries, filtered by company and employee.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using static Syvetix.GALVADOR.UtilizedDataCollector;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// The 1095-C employees: pick an employee on the left, edit the monthly offer of coverage and
    /// the covered dependents on the right. The all-months row sets every month.
    /// </summary>
    public class Employee1094InfoEditor : BasePTSEditControl
    {
        /// <summary>
        /// Created in Init; FederalEmployees and Dependents read it, so Init must run first.
        /// </summary>
        private BindingList<Ten94CEmployee> Employees;
        private ListBox lstEmployees;
        private DevExpress.XtraGrid.GridControl gridCoverage;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCoverage;
        private DevExpress.XtraGrid.GridControl gridDependents;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDependents;

        public Employee1094InfoEditor()
        {
            InitializeComponent();
        }

        public override string ControlType
        {
            // Names the tab page this panel is placed on.
            get { return "Employees"; }
        }

        public override decimal AddOrder
        {
            get { return 21; }
        }

        public override void Init(List<UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);
            // First throws when no field belongs to 1094CEmployees. SupportsData checks the same
            // condition, and the form disposes panels that fail it, so Init is only reached when
            // such a field exists.
            var entity = utilizedData.First(u => u.ParentDataEntity.Name == "1094CEmployees").ParentDataEntity;
            // When the entity names a function, the rows come from GetEnumerable with the entity's
            // parameters. Otherwise they come from the provider's FederalEmployees for the
            // company.
            var rows = entity.Function != null ? GetEnumerable(entity.Function, entity.FunctionParams, dataProvider) : dataProvider.FederalEmployees(companyID);
            Employees = new BindingList<Ten94CEmployee>();
            foreach (var row in rows)
            {
                var employee = new Ten94CEmployee(companyID, row);
                // Dependents are fetched per employee ID and each one gets a reference to its
                // parent employee object.
                foreach (var dependent in dataProvider.Dependents(companyID, employee.EmployeeID))
                    employee.Dependents.Add(new Ten94CDependent(companyID, employee, dependent));
                Employees.Add(employee);
            }
            // Each list item is shown as "LastName, FirstName". The handler is attached before the
            // data source is bound, so items are formatted from the start.
            lstEmployees.Format += (s, e) => { var emp = (Ten94CEmployee)e.ListItem; e.Value = emp.LastName + ", " + emp.FirstName; };
            lstEmployees.DataSource = Employees;
            // Binding a non-empty list selects its first item, so that employee is shown at once.
            // With no employees, ShowEmployee returns and the grids stay unbound.
            ShowEmployee();
        }

        /// <summary>
        /// Rebinds both grids to the selected employee's own lists, so edits go straight into that
        /// employee's objects.
        /// </summary>
        private void ShowEmployee()
        {
            var employee = lstEmployees.SelectedItem as Ten94CEmployee;
            if (employee == null)
                return;
            gridCoverage.DataSource = employee.CoverageInfo;
            // Columns and their editors are built only on the first bind. Later employees reuse
            // them.
            if (viewCoverage.Columns.Count == 0)
            {
                viewCoverage.PopulateColumns();
                // Month is read-only and displayed through Ten94MonthFormatter.
                viewCoverage.Columns["Month"].OptionsColumn.AllowEdit = false;
                viewCoverage.Columns["Month"].DisplayFormat.FormatType = FormatType.Custom;
                viewCoverage.Columns["Month"].DisplayFormat.Format = new Ten94MonthFormatter();
                // The lookup shows the Description and stores the Code from the static code lists.
                viewCoverage.Columns["OfferOfCoverageCode"].ColumnEdit = new RepositoryItemLookUpEdit { DataSource = Ten94CEmployee.offerOfCoverageCodes, DisplayMember = "Description", ValueMember = "Code" };
                viewCoverage.Columns["Section4980HCode"].ColumnEdit = new RepositoryItemLookUpEdit { DataSource = Ten94CEmployee.section4980HCodes, DisplayMember = "Description", ValueMember = "Code" };
            }
            gridDependents.DataSource = employee.Dependents;
            if (viewDependents.Columns.Count == 0)
            {
                viewDependents.PopulateColumns();
                // The ID columns and the back reference to the parent employee are hidden.
                viewDependents.Columns["CompanyID"].Visible = false;
                viewDependents.Columns["DependentID"].Visible = false;
                viewDependents.Columns["Parent"].Visible = false;
            }
        }

        /// <summary>
        /// An edit in the all-months row is copied to the twelve months.
        /// </summary>
        void viewCoverage_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The coverage grid only has rows once an employee is shown, so a selected employee is
            // assumed here.
            var employee = (Ten94CEmployee)lstEmployees.SelectedItem;
            var allMonths = (Ten94CCoverageInfo)viewCoverage.GetFocusedRow();
            // The focused row is taken to be the row that was edited. Only a change in the Month 0
            // row spreads to the other months.
            if (allMonths == null || allMonths.Month != 0)
                return;
            // The loop also covers the Month 0 row itself, where the copy changes nothing.
            // Example: setting OfferOfCoverageCode on Month 0 sets the same code on every month
            // row. A change to any other column copies nothing.
            foreach (var month in employee.CoverageInfo)
            {
                if (e.Column.FieldName == "OfferOfCoverageCode") month.OfferOfCoverageCode = allMonths.OfferOfCoverageCode;
                if (e.Column.FieldName == "EmployeeShare") month.EmployeeShare = allMonths.EmployeeShare;
                if (e.Column.FieldName == "Section4980HCode") month.Section4980HCode = allMonths.Section4980HCode;
            }
            // Makes the grid redraw the month rows that were changed in code rather than through
            // the grid.
            viewCoverage.RefreshData();
        }

        /// <summary>
        /// A null or empty companyID returns every employee; otherwise only that company's
        /// employees are returned. ToDictionary runs lazily, as the result is enumerated.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> FederalEmployees(string companyID)
        {
            return Employees.Where(e => string.IsNullOrEmpty(companyID) || e.CompanyID == companyID).Select(e => e.ToDictionary());
        }

        public IEnumerable<Dictionary<string, object>> Dependents(string companyID, string employeeID)
        {
            // Either filter is skipped when its ID is null or empty. The dependents of all
            // matching employees are then flattened into one sequence.
            return Employees.Where(e => (string.IsNullOrEmpty(companyID) || e.CompanyID == companyID) && (string.IsNullOrEmpty(employeeID) || e.EmployeeID == employeeID))
                .SelectMany(e => e.Dependents).Select(d => d.ToDictionary());
        }

        public override bool SupportsData(List<UtilizedDataField> utilizedData)
        {
            // Uses the same test as Init's First call.
            return utilizedData.Any(u => u.ParentDataEntity.Name == "1094CEmployees");
        }

        /// <summary>
        /// Shared by both grid views; the sender is the grid column.
        /// </summary>
        void view_ColumnChanged(object sender, EventArgs e)
        {
            var column = (GridColumn)sender;
            column.Caption = PTSEditorUtils.SplitFieldNameOnCamelCase(column.FieldName);
        }

        private void InitializeComponent()
        {
            this.lstEmployees = new ListBox();
            this.gridCoverage = new DevExpress.XtraGrid.GridControl();
            this.viewCoverage = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridDependents = new DevExpress.XtraGrid.GridControl();
            this.viewDependents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.lstEmployees.Dock = DockStyle.Left;
            this.lstEmployees.FormattingEnabled = true;
            this.lstEmployees.Width = 200;
            this.lstEmployees.SelectedIndexChanged += (s, e) => ShowEmployee();
            this.gridCoverage.Dock = DockStyle.Fill;
            this.gridCoverage.MainView = this.viewCoverage;
            this.viewCoverage.GridControl = this.gridCoverage;
            this.viewCoverage.OptionsView.ShowIndicator = false;
            this.viewCoverage.ColumnChanged += new EventHandler(this.view_ColumnChanged);
            this.viewCoverage.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewCoverage_CellValueChanged);
            this.gridDependents.Dock = DockStyle.Bottom;
            this.gridDependents.Height = 120;
            this.gridDependents.MainView = this.viewDependents;
            this.viewDependents.GridControl = this.gridDependents;
            this.viewDependents.OptionsView.ColumnAutoWidth = false;
            this.viewDependents.OptionsView.ShowIndicator = false;
            this.viewDependents.ColumnChanged += new EventHandler(this.view_ColumnChanged);
            this.Controls.Add(this.gridCoverage);
            this.Controls.Add(this.gridDependents);
            this.Controls.Add(this.lstEmployees);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Size = new System.Drawing.Size(900, 420);
            this.ResumeLayout(false);
        }
    }
}
