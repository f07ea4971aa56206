/*
 * Two DevExpress grid editors show employee rows, one for federal data from the "Employees" entity
 * and one for state data from "StateEmployees". Init builds an ordered column list from fixed name
 * columns, hidden ID columns and the utilized fields of the matching entity. It creates a typed
 * DataTable, fills it from the data provider, binds it to the grid, then hides the ID columns and
 * attaches date editors and footer summaries. Cell edits call the parent form's UpdateTotal, and
 * the table can be read back as dictionaries through FederalEmployees or EmployeeForState, which
 * both need Init to have run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static Syvetix.GALVADOR.UtilizedDataCollector;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// Pairs a KeyValueTextControl with the TotalInfo it belongs to; both are set by the
    /// constructor and can be reassigned later.
    /// </summary>
    public class TotalControlInfo
    {
        public KeyValueTextControl EditControl { get; set; }
        public TotalInfo TotalInfo { get; set; }

        public TotalControlInfo(KeyValueTextControl editControl, TotalInfo totalInfo)
        {
            EditControl = editControl;
            TotalInfo = totalInfo;
        }
    }

    /// <summary>
    /// Editable grid of federal employee rows. Users can add rows through the new-item row and
    /// remove them through a context menu.
    /// </summary>
    public class EmployeeFederalInfoEditor : BasePTSEditControl
    {
        /// <summary>
        /// Bound to gridControl1 and read by FederalEmployees. It stays null until Init builds it.
        /// </summary>
        private DataTable Employees;

        /// <summary>
        /// Its order is the DataTable column order: fixed names first, then the hidden ID columns,
        /// then utilized fields in their OrderBy order, with no repeats.
        /// </summary>
        List<string> ColumnsUsed;
        List<string> ColumnsToHide;

        private IContainer components;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public DevExpress.XtraGrid.GridControl gridControl1;

        public EmployeeFederalInfoEditor()
        {
            InitializeComponent();
        }

        public override string ControlType
        {
            get
            {
                return "Employees";
            }
        }

        /// <summary>
        /// Returns 20, lower than the 22 returned by EmployeeStateInfoEditor.
        /// </summary>
        public override decimal AddOrder
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// Runs in a fixed order: build the column list, create the typed table, pick the data
        /// source, copy rows, bind, generate grid columns, then style them. Each step relies on the
        /// one before it.
        /// </summary>
        public override void Init(List<UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);

            ColumnsToHide = new List<string> { "CompanyID", "EmployeeID", "WorksiteID" };

            ColumnsUsed = new List<string>
            {
                "FirstName",
                "MiddleName",
                "LastName",
                "SSN"
            };
            // Putting the ID columns in the table, even though they are hidden, lets
            // FederalEmployees and InitNewRow read and write them. For example, utilized fields
            // "SSN" and "HireDate" give FirstName, MiddleName, LastName, SSN, CompanyID,
            // EmployeeID, WorksiteID, HireDate.
            ColumnsUsed.AddRange(ColumnsToHide);


            // The Contains check matters because DataTable.Columns.Add throws
            // DuplicateNameException on a repeated column name, such as a utilized "SSN".
            utilizedData.Where(u => u.ParentDataEntity.Name == "Employees").OrderBy(u => u.OrderBy).Select(s => s.FieldName).ToList().ForEach(s =>
            {
                if (!ColumnsUsed.Contains(s))
                    ColumnsUsed.Add(s);
            });

            Employees = new DataTable();

            foreach (var col in ColumnsUsed)
                Employees.Columns.Add(col, GetTypeForColumn("Employees", col));

            // This is the default source. It is replaced below when the entity defines a Function
            // with parameters.
            IEnumerable<Dictionary<string, object>> dataToLoad = dataProvider.FederalEmployees(companyID);
            var projectEntity = utilizedData.FirstOrDefault(u => u.ParentDataEntity.Name == "Employees").ParentDataEntity;

            if (projectEntity != null && projectEntity.Function != null && projectEntity.FunctionParams != null)
            {
                //we need to convert the common dates to the actual format, but only for new hires right now
                if (atlasType == "New Hire" || atlasType == "Contractor New Hire")
                {
                    // For the two new-hire types, the first two function parameters are
                    // overwritten with the company's StartDate and EndDate. The company is found
                    // by matching its "CompanyID" string to companyID.
                    Dictionary<string, object> company = dataProvider.Companies.FirstOrDefault(c => c.ContainsKey("CompanyID") && c["CompanyID"] as string == companyID);
                    projectEntity.FunctionParams[0] = company.GetString("StartDate");
                    projectEntity.FunctionParams[1] = company.GetString("EndDate");
                }

                dataToLoad = GetEnumerable(projectEntity.Function, projectEntity.FunctionParams, dataProvider);
            }

            // Each source dictionary becomes one row. Keys not in ColumnsUsed are ignored.
            foreach (var data in dataToLoad)
            {
                var row = Employees.NewRow();

                foreach (string col in ColumnsUsed)
                {
                    // Resetting to DBNull first means a key that is absent from the dictionary
                    // leaves the cell empty.
                    row[col] = DBNull.Value;

                    if (data.ContainsKey(col))
                    {
                        if (data[col] == null)
                            row[col] = DBNull.Value;
                        else
                            row[col] = data[col];
                    }

                    // Empty bool cells become false and empty DateTime cells become
                    // DateTime.MinValue. MinValue equals the date editor's NullDate, so a row with
                    // no "HireDate" stores MinValue and shows a blank cell.
                    if (row[col] == DBNull.Value && Employees.Columns[col].DataType == typeof(bool))
                        row[col] = false;
                    if (row[col] == DBNull.Value && Employees.Columns[col].DataType == typeof(DateTime))
                        row[col] = DateTime.MinValue;
                }

                Employees.Rows.Add(row);
            }

            // The table must be bound before PopulateColumns, which builds grid columns from the
            // bound table's columns.
            gridControl1.DataSource = Employees;

            gridView1.PopulateColumns();

            // This must run after PopulateColumns because it walks gridView1.Columns.
            HideAndAddTotalColumns();

            gridView1.BestFitColumns();

            AutoSize = true;
        }

        /// <summary>
        /// For each grid column, this hides the ID columns, gives DateTime columns a date editor
        /// that shows MinValue as blank, and applies the first matching Federal entry from
        /// PTSEditorUtils.TotalColumns.
        /// </summary>
        private void HideAndAddTotalColumns()
        {
            foreach (GridColumn column in gridView1.Columns)
            {
                if (ColumnsToHide.Contains(column.FieldName))
                {
                    column.Visible = false;
                }

                if (Employees.Columns[column.FieldName].DataType == typeof(DateTime))
                {
                    var dateEdit = new RepositoryItemDateEdit();
                    dateEdit.NullDate = DateTime.MinValue;
                    dateEdit.NullText = "";
                    column.ColumnEdit = dateEdit;
                }

                // Only Federal entries are taken here. The state editor also accepts State
                // entries.
                var totalInfo = PTSEditorUtils.TotalColumns.FirstOrDefault(t => t.FieldName == column.FieldName && t.JurisdictionType == SummaryInfoItem.JurisdictionLevel.Federal);

                if (totalInfo != null)
                {
                    // The same FormatString formats both the footer summary and the cell text.
                    column.SummaryItem.SummaryType = totalInfo.SummaryType;
                    column.SummaryItem.DisplayFormat = totalInfo.FormatString;
                    column.DisplayFormat.FormatType = FormatType.Custom;
                    column.DisplayFormat.FormatString  = totalInfo.FormatString;

                }
            }
        }

        /// <summary>
        /// Lazily yields every row as a dictionary of all its columns. When companyID is non-empty,
        /// only rows whose CompanyID matches are returned; when it is null or empty, all rows are
        /// returned.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> FederalEmployees(string companyID)
        {

            foreach (DataRow row in Employees.Rows)
            {
                string empCompanyID = (string)row["CompanyID"];
                string empEmployeeID = (string)row["EmployeeID"];

                if (!String.IsNullOrEmpty(companyID) && companyID != empCompanyID)
                    continue;

                var data = new Dictionary<string, object>();

                foreach (DataColumn col in row.Table.Columns)
                    data.Add(col.ColumnName, row[col]);

                yield return data;
            }
        }

        /// <summary>
        /// Returns true as soon as any utilized field belongs to "Employees". An empty list gives
        /// false.
        /// </summary>
        public override bool SupportsData(List<UtilizedDataField> utilizedData)
        {
            foreach (UtilizedDataField o in utilizedData)
            {
                if (o.ParentDataEntity.Name == "Employees")
                {
                    return true;
                }
            }

            return false;
        }

        #region Events

        /// <summary>
        /// After each cell edit, asks the owning PTSEditForm to recompute the total for this
        /// company and the edited field.
        /// </summary>
        void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var parent = ((PTSEditForm)ParentForm);
            parent.UpdateTotal(this.CompanyID, e.Column.FieldName);
        }

        /// <summary>
        /// Sets the caption from the column's field name, split on camel case by PTSEditorUtils.
        /// </summary>
        void gridView1_ColumnChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is GridColumn)
            {
                var column = (GridColumn)sender;
                column.Caption = PTSEditorUtils.SplitFieldNameOnCamelCase(column.FieldName);
            }
        }

        /// <summary>
        /// Fills the row the user is adding: the current CompanyID, a fresh GUID string as
        /// EmployeeID, State and LocalCode when they are set, and AtlasType into TaxType when that
        /// column exists.
        /// </summary>
        void gridView1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var newRow = Employees.NewRow();


            gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["CompanyID"], CompanyID);

            gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["EmployeeID"], Guid.NewGuid().ToString());

            if (State != null)
                gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["State"], State);

            if (LocalCode != null)
                gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["LocalCode"], LocalCode);

            if (LocalCode != null)
                gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["LocalCode"], LocalCode);

            if (ColumnsUsed.Contains("TaxType"))
                gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["TaxType"], AtlasType);
        }

        /// <summary>
        /// The delete item is added only to row menus, not to column or footer menus.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
                e.Menu.Items.Add(new DXMenuItem("Delete Row", new EventHandler(rowDeleteContextMenuClick)));
        }

        /// <summary>
        /// Deletes the focused data row. If the focus is not on a DataRowView, nothing happens.
        /// </summary>
        private void rowDeleteContextMenuClick(object sender, EventArgs e)
        {
            object obj = this.gridView1.GetFocusedRow() as DataRowView;
            var row = obj as DataRowView;
            if (row != null)
                row.Delete();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. NewItemRowPosition.Bottom gives the new-item row that raises InitNewRow,
        /// and the four view handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(298, 198);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FooterPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridView1.Appearance.FooterPanel.BackColor2 = System.Drawing.SystemColors.ActiveCaption;
            this.gridView1.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView1.ColumnChanged += new System.EventHandler(this.gridView1_ColumnChanged);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // EmployeeFederalInfoEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gridControl1);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "EmployeeFederalInfoEditor";
            this.Size = new System.Drawing.Size(298, 198);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Editable grid of state employee rows from the "StateEmployees" entity. It has no new-item
    /// row and no delete menu.
    /// </summary>
    public class EmployeeStateInfoEditor : BasePTSEditControl
    {
        private DataTable Employees;

        List<string> ColumnsUsed;
        List<string> ColumnsToHide;

        private IContainer components;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public DevExpress.XtraGrid.GridControl gridControl1;

        public EmployeeStateInfoEditor()
        {
            InitializeComponent();
        }

        public override string ControlType
        {
            get
            {
                return "Employees";
            }
        }

        public override decimal AddOrder
        {
            get
            {
                // Returns 22, higher than the federal editor's 20.
                return 22;
            }
        }

        public override void Init(List<UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);

            ColumnsToHide = new List<string> { "CompanyID", "EmployeeID", "WorksiteID" };

            // "State" is fixed here because EmployeeForState reads it from every row.
            ColumnsUsed = new List<string>
            {
                "FirstName",
                "MiddleName",
                "LastName",
                "SSN",
                "State"
            };
            ColumnsUsed.AddRange(ColumnsToHide);


            utilizedData.Where(u => u.ParentDataEntity.Name == "StateEmployees").OrderBy(u => u.OrderBy).Select(s => s.FieldName).ToList().ForEach(s =>
            {
                if (!ColumnsUsed.Contains(s))
                    ColumnsUsed.Add(s);
            });

            Employees = new DataTable();

            foreach (var col in ColumnsUsed)
                Employees.Columns.Add(col, GetTypeForColumn("StateEmployees", col));

            // Rows always come from EmployeesForState for this company and state. There is no
            // Function-based source here.
            foreach (var empData in dataProvider.EmployeesForState(companyID, state))
            {
                var row = Employees.NewRow();

                foreach (string col in ColumnsUsed)
                {
                    row[col] = DBNull.Value;

                    if (empData.ContainsKey(col))
                    {
                        if (empData[col] == null)
                            row[col] = DBNull.Value;
                        else
                            row[col] = empData[col];

                        // Only a present-but-null bool becomes false. Absent keys and empty
                        // DateTime cells stay DBNull, unlike in the federal editor.
                        if (row[col] == DBNull.Value && Employees.Columns[col].DataType == typeof(bool))
                            row[col] = false;
                    }
                }

                Employees.Rows.Add(row);
            }

            gridControl1.DataSource = Employees;

            gridView1.PopulateColumns();

            HideAndAddTotalColumns();

            gridView1.BestFitColumns();

            AutoSize = true;
        }

        private void HideAndAddTotalColumns()
        {
            foreach (GridColumn column in gridView1.Columns)
            {
                if (ColumnsToHide.Contains(column.FieldName))
                {
                    column.Visible = false;
                }

                if (Employees.Columns[column.FieldName].DataType == typeof(DateTime))
                {
                    var dateEdit = new RepositoryItemDateEdit();
                    dateEdit.NullDate = DateTime.MinValue;
                    dateEdit.NullText = "";
                    column.ColumnEdit = dateEdit;
                }

                // Accepts State or Federal entries; the first match in TotalColumns order wins.
                var totalInfo = PTSEditorUtils.TotalColumns.FirstOrDefault(t => t.FieldName == column.FieldName && (t.JurisdictionType == SummaryInfoItem.JurisdictionLevel.State || t.JurisdictionType == SummaryInfoItem.JurisdictionLevel.Federal));

                if (totalInfo != null)
                {
                    column.SummaryItem.SummaryType = totalInfo.SummaryType;
                    column.SummaryItem.DisplayFormat = totalInfo.FormatString;
                    column.DisplayFormat.FormatType = FormatType.Custom;
                    column.DisplayFormat.FormatString = totalInfo.FormatString;
                }
            }
        }

        /// <summary>
        /// Lazily yields matching rows as dictionaries. Each non-empty argument filters on its
        /// column, so ("C1", null, "OH") yields every C1 row whose State is "OH".
        /// </summary>
        public IEnumerable<Dictionary<string, object>> EmployeeForState(string companyID, string employeeID, string state)
        {

            foreach (DataRow row in Employees.Rows)
            {
                string empCompanyID = (string)row["CompanyID"];
                string empEmployeeID = (string)row["EmployeeID"];
                string empState = (string)row["State"];

                if (!String.IsNullOrEmpty(companyID) && companyID != empCompanyID)
                    continue;

                if (!String.IsNullOrEmpty(employeeID) && employeeID != empEmployeeID)
                    continue;

                if (!String.IsNullOrEmpty(state) && state != empState)
                    continue;


                var data = new Dictionary<string, object>();

                foreach (DataColumn col in row.Table.Columns)
                    data.Add(col.ColumnName, row[col]);

                yield return data;
            }
        }

        /// <summary>
        /// Returns true as soon as any utilized field belongs to "StateEmployees". An empty list
        /// gives false.
        /// </summary>
        public override bool SupportsData(List<UtilizedDataField> utilizedData)
        {
            foreach (UtilizedDataField o in utilizedData)
            {
                if (o.ParentDataEntity.Name == "StateEmployees")
                {
                    return true;
                }
            }

            return false;
        }

        #region Events

        /// <summary>
        /// After each cell edit, asks the owning PTSEditForm to recompute the total for this
        /// company and the edited field.
        /// </summary>
        void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var parent = ((PTSEditForm)ParentForm);
            parent.UpdateTotal(this.CompanyID, e.Column.FieldName);
        }

        void gridView1_ColumnChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is GridColumn)
            {
                var column = (GridColumn)sender;
                column.Caption = PTSEditorUtils.SplitFieldNameOnCamelCase(column.FieldName);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same layout as the federal editor, but without a new-item row, so rows cannot be added
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(298, 198);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FooterPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridView1.Appearance.FooterPanel.BackColor2 = System.Drawing.SystemColors.ActiveCaption;
            this.gridView1.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.ColumnChanged += new System.EventHandler(this.gridView1_ColumnChanged);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // EmployeeStateInfoEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gridControl1);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "EmployeeStateInfoEditor";
            this.Size = new System.Drawing.Size(298, 198);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
