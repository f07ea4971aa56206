/*
 * Shows one company's dependent records in an editable grid on the form's "Dependents" page,
 * backed by a DataTable that the grid edits in place. Init builds the column list, types each
 * column through GetTypeForColumn and fills rows from federal employees or the Dependents entity's
 * looping function. It then binds the grid and sets up its columns. Grid events feed edits back:
 * cell changes ask the parent form for new totals, new rows get key values, and a row menu deletes
 * rows. Dependents reads the table back as dictionaries, so Init must run first; the table and
 * both column lists are null until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using System.Data;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// Grid of dependent records for one company. The table holds the fixed name and SSN fields,
    /// then the key columns, then any other Dependents fields.
    /// </summary>
    public class DependentInfoEditor : BasePTSEditControl
    {
        /// <summary>
        /// Built in Init and bound to the grid, so typed values, new rows and deletions in the grid
        /// all land in this table.
        /// </summary>
        DataTable DependentsTable = null;
        /// <summary>
        /// Column order of the table: the name and SSN fields, then the key columns, then the extra
        /// Dependents fields.
        /// </summary>
        List<string> ColumnsUsed;
        /// <summary>
        /// Key columns that stay in the table for filtering and new-row IDs but are never shown.
        /// </summary>
        List<string> ColumnsToHide;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public DevExpress.XtraGrid.GridControl gridControl1;

        public DependentInfoEditor()
        {
            InitializeComponent();
        }

        public override String ControlType
        {
            get
            {
                return "Dependents";
            }
        }

        public override decimal AddOrder
        {
            get
            {
                // Places this panel among the other panels of the Dependents page.
                return 30m;
            }
        }

        public override void Init(List<UtilizedDataCollector.UtilizedDataField> utilizedData, IDataProvider dataProvider,
     String companyID, String state, string localCode, String atlasType, PTSEditForm parentEditForm)
        {
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);
            ColumnsToHide = new List<string>()
            {
                "CompanyID",
                "EmployeeID",
                "DependentID"
            };

            ColumnsUsed = new List<string>()
            {
                "dFirstName",
                "dMiddleName",
                "dLastName",
                "dSSN"
            };
            // The key columns live in the table so Dependents() can filter on them.
            // HideAndAddTotalColumns later hides them from view.
            ColumnsUsed.AddRange(ColumnsToHide);

            // Extra Dependents fields are appended in OrderBy order. Names already listed are
            // skipped, because adding a duplicate column to a DataTable throws.
            utilizedData.Where(u => u.ParentDataEntity.Name == "Dependents").OrderBy(u => u.OrderBy).Select(s => s.FieldName).ToList()
                .ForEach(s =>
                {
                    if (!ColumnsUsed.Contains(s))
                        ColumnsUsed.Add(s);
                });

            DependentsTable = new DataTable();
            foreach (String column in ColumnsUsed)
            {
                DependentsTable.Columns.Add(column, GetTypeForColumn("Dependents", column));
            }

            // The source defaults to the company's federal employees. It is replaced when the
            // Dependents entity names both a function and its parameters.
            IEnumerable<Dictionary<String, Object>> deps = dataProvider.FederalEmployees(companyID);
            UtilizedDataCollector.LoopingDataEntity depEntity = utilizedData.FirstOrDefault(u => u.ParentDataEntity.Name == "Dependents").ParentDataEntity;
            if (depEntity != null && depEntity.Function != null && depEntity.FunctionParams != null)
            {
                // The function's rows replace the federal employee rows entirely; they are not
                // merged.
                deps = GetEnumerable(depEntity.Function, depEntity.FunctionParams, dataProvider);
            }


            // Each source row is read by column name: keys not in ColumnsUsed are ignored, and a
            // column the row lacks gets the defaults below.
            foreach (Dictionary<String, Object> employee_Row in deps)
            {
                DataRow row = DependentsTable.NewRow();
                foreach (String column in ColumnsUsed)
                {
                    // Every cell starts as DBNull. Missing keys and null values stay that way.
                    row[column] = DBNull.Value;
                    if (employee_Row.ContainsKey(column))
                    {
                        if (employee_Row[column] == null)
                        {
                            row[column] = DBNull.Value;
                        }
                        else
                        {
                            // The value is stored in a typed column, so a value that cannot be
                            // converted to that column's type makes the DataRow assignment throw.
                            row[column] = employee_Row[column];
                        }
                    }
                    // Bool and DateTime cells never keep DBNull; they become false and
                    // DateTime.MinValue.
                    if (row[column] == DBNull.Value && DependentsTable.Columns[column].DataType == typeof(bool))
                    {
                        row[column] = false;
                    }
                    if (row[column] == DBNull.Value && DependentsTable.Columns[column].DataType == typeof(DateTime))
                    {
                        row[column] = DateTime.MinValue;
                    }
                }
                DependentsTable.Rows.Add(row);

            }
            // Columns must be populated from the table before HideAndAddTotalColumns runs, since
            // it walks gridView1.Columns.
            gridControl1.DataSource = DependentsTable;
            gridView1.PopulateColumns();
            HideAndAddTotalColumns();
            // Runs after HideAndAddTotalColumns, so widths are fitted to the final editors and
            // display formats.
            gridView1.BestFitColumns();
            // With GrowAndShrink from InitializeComponent, the panel resizes to the filled grid
            // but never below its 300 by 200 minimum.
            this.AutoSize = true;
        }
        /// <summary>
        /// Walks every grid column once. It hides the key columns, gives date columns a date
        /// editor, and attaches federal-level footer totals.
        /// </summary>
        private void HideAndAddTotalColumns()
        {
            foreach (GridColumn column in gridView1.Columns)
            {
                if (ColumnsToHide.Contains(column.FieldName))
                    column.Visible = false;
                // PopulateColumns made one grid column per table column, so each FieldName finds
                // its table column.
                if (DependentsTable.Columns[column.FieldName].DataType == typeof(DateTime))
                {
                    RepositoryItemDateEdit rDateEdit = new RepositoryItemDateEdit();
                    // MinValue is the editor's null date, so placeholder dates show as blank.
                    rDateEdit.NullDate = DateTime.MinValue;
                    rDateEdit.NullText = "";
                    column.ColumnEdit = rDateEdit;
                }

                // A footer summary and display format are added only where a federal-level total
                // matches the field name.
                SummaryInfoItem total = PTSEditorUtils.TotalColumns.FirstOrDefault(t => t.FieldName == column.FieldName && t.JurisdictionType == SummaryInfoItem.JurisdictionLevel.Federal);
                if (total != null)
                {
                    column.SummaryItem.SummaryType = total.SummaryType;
                    column.SummaryItem.DisplayFormat = total.FormatString;
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    column.DisplayFormat.FormatString = total.FormatString;
                }
            }
        }
        /// <summary>
        /// Yields each row as a column-to-value dictionary. A null or empty companyID or employeeID
        /// matches every row. Rows are read only when enumerated.
        /// </summary>
        public IEnumerable<Dictionary<String, Object>> Dependents(String companyID, String employeeID)
        {
            for (int i = 0; i < DependentsTable.Rows.Count; i++)
            {
                DataRow row = DependentsTable.Rows[i];
                // Key cells are cast straight to string, so a DBNull key throws when that row is
                // reached during enumeration.
                String depCompanyID = (String)row["CompanyID"];
                String depEmployeeID = (String)row["EmployeeID"];
                String depDependentID = (String)row["DependentID"];
                // Dependents("C1", null) yields every row whose CompanyID is "C1";
                // Dependents(null, "") yields all rows.
                if (String.IsNullOrEmpty(companyID) || companyID == depCompanyID)
                {
                    if (String.IsNullOrEmpty(employeeID) || employeeID == depEmployeeID)
                    {
                        Dictionary<String, Object> data = new Dictionary<string, object>();
                        foreach (DataColumn column in row.Table.Columns)
                        {
                            // Every table column is copied, hidden keys included, with DBNull,
                            // false or DateTime.MinValue where the source had no value.
                            data.Add(column.ColumnName, row[column]);

                        }
                        yield return data;
                    }
                }
            }
        }
        /// <summary>
        /// True when any utilized field belongs to the Dependents entity.
        /// </summary>
        public override bool SupportsData(List<UtilizedDataCollector.UtilizedDataField> utilizedData)
        {
            foreach (UtilizedDataCollector.UtilizedDataField field in utilizedData)
            {
                if (field.ParentDataEntity.Name == "Dependents")
                    return true;
            }
            return false;
        }
        void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // ParentForm is the top-level form holding this panel; the cast assumes it is a
            // PTSEditForm.
            PTSEditForm parent = (PTSEditForm)ParentForm;
            // Every cell edit asks the parent form to recompute the total for that column.
            parent.UpdateTotal(CompanyID, e.Column.FieldName);
        }

        void gridView1_ColumnChanged(object sender, EventArgs e)
        {
            // Each change to a column resets its caption, so captions always follow the field name
            // rather than what PopulateColumns set.
            if (sender != null && sender is GridColumn)
            {
                GridColumn col = (GridColumn)sender;
                // The caption comes from the field name split on camel case.
                col.Caption = PTSEditorUtils.SplitFieldNameOnCamelCase(col.FieldName);
            }
        }

        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            DataRow row = DependentsTable.NewRow();
            // A new row gets this editor's company and fresh GUID strings for both IDs, so its
            // hidden key columns are filled.
            gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["CompanyID"], CompanyID);
            gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["EmployeeID"], Guid.NewGuid().ToString());
            gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["DependentID"], Guid.NewGuid().ToString());
        }

        private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                // Only row menus get the delete item; column header and footer menus are left
                // unchanged.
                e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Delete Row", rowDeleteContextMenuClick));
            }
        }

        private void rowDeleteContextMenuClick(object sender, EventArgs e)
        {
            object row = gridView1.GetFocusedRow();
            // Only DataRowView rows can be deleted. Delete marks the underlying row as deleted in
            // DependentsTable.
            if (row != null && row is System.Data.DataRowView)
            {
                ((DataRowView)row).Delete();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills the panel, alternate rows are shaded, and the footer
        /// holds the totals. The new-item row at the bottom is where InitNewRow fires.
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
            // DependentInfoEditor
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
}
