/*
 * Shows the employee rows of one local in an editable grid and lets other code query them. Init
 * decides which columns to build from the atlas type and the utilized fields, fills a DataTable
 * from the data provider or from a configured function, and then calls Rebind to bind the grid and
 * set hidden columns, date editors and footer totals. The same table backs the grid and the two
 * lookup methods, so edits, added rows and deleted rows in the grid show up in later lookups. Grid
 * events seed new rows with their keys, report cell edits to the parent form's totals and offer a
 * row delete.
 */
namespace Syvetix.GALVADOR.Editor.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Syvetix.GALVADOR.Editor;
    using static Syvetix.GALVADOR.UtilizedDataCollector;

    public partial class EmployeeLocalInfoEditor : BasePTSEditControl
    {
        /// <summary>
        /// List of employees for a particular local and state, all employees for a legal entity or all employees.
        /// </summary>
        private DataTable Employees;

        /// <summary>
        /// Every column the table gets, in order of addition; Init fills it and later steps read it
        /// to shape rows and new-row defaults.
        /// </summary>
        private List<string> ColumnsUsed;
        /// <summary>
        /// Key and bookkeeping columns that are kept in the table but hidden in the grid.
        /// </summary>
        private List<string> ColumnsToHide;

        public EmployeeLocalInfoEditor()
        {
            this.InitializeComponent();
        }

        public override string ControlType
        {
            get { return "Employees"; }
        }

        public override decimal AddOrder
        {
            get { return (decimal)24; }
        }
        public override void Init(List<UtilizedDataCollector.UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID,
            string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);

            ColumnsToHide = new List<string>() { "CompanyID", "EmployeeID", "WriteRW", "WasAdded" };

            ColumnsUsed = new List<string>() { "FirstName", "MiddleName", "LastName", "SSN", "State", "LocalCode", "MunicipalityCode" };

            // Only one extra worksite or tax column is added, chosen by atlas type; a Pennsylvania
            // local code takes priority only when the type is also "Withholding".
            if(localCode != null && localCode.StartsWith("US-PA-") && atlasType == "Withholding")
            { 
                ColumnsUsed.Add("lWorksiteID");
            }
            else if(atlasType == "Metropolitan Commuter Transportation Mobility")
            {
                ColumnsUsed.Add("TaxType");
            }
            else if(atlasType == "Local Services")
            {
                ColumnsUsed.Add("TaxType");
                ColumnsUsed.Add("oWorksiteID");
            }
            else
            {
                ColumnsUsed.Add("WorksiteID");
            }

            // Hidden columns are appended so every row still carries its keys, such as the
            // CompanyID and EmployeeID that the lookup methods read.
            ColumnsUsed.AddRange(ColumnsToHide);

            // Look through the utilized data and find all of the fields used for LocalEmployees and add in any that we don't already have.
            // Order them by the OrderBy number found in the XML.
            utilizedData.Where(u => u.ParentDataEntity.Name == "LocalEmployees").OrderBy(u => u.OrderBy).Select(s => s.FieldName).ToList().ForEach(s =>
            {
                // Skipping names already present keeps each column name unique, since DataTable
                // rejects a second column with the same name.
                if (ColumnsUsed.Contains(s) == false)
                    ColumnsUsed.Add(s);
            });

            Employees = new DataTable();

            // Put the local and municipality codes last, after the rest of the columns.
            foreach (string columnName in ColumnsUsed.OrderBy(c =>
            {
                // Enumerable.OrderBy is stable, so every other column keeps its order with key 0,
                // and LocalCode (900) then MunicipalityCode (901) go last. For example, FirstName,
                // State, LocalCode, MunicipalityCode, WorksiteID, CompanyID becomes FirstName,
                // State, WorksiteID, CompanyID, LocalCode, MunicipalityCode.
                if (c == "LocalCode") return 900;
                if (c == "MunicipalityCode") return 901;
                return 0;
            }))
            {
                Employees.Columns.Add(columnName, this.GetTypeForColumn("LocalEmployees", columnName));
            }

            // The provider's list for this company, state and local is the default source; the
            // block below replaces it when the LocalEmployees entity names a function with
            // parameters.
            IEnumerable<Dictionary<string, object>> dicData = dataProvider.EmployeesForLocal(companyID, state, localCode, null);
            DataRow r;
            UtilizedDataField functionField = utilizedData.FirstOrDefault(u => u.ParentDataEntity.Name == "LocalEmployees" && u.ParentDataEntity.Function != null);
            LoopingDataEntity dataEntity = functionField != null ? functionField.ParentDataEntity : null;
            if (dataEntity != null && dataEntity.Function != null && dataEntity.FunctionParams != null)
            {
                dicData = GetEnumerable(dataEntity.Function, dataEntity.FunctionParams, dataProvider);
            }

            foreach (Dictionary<string, object> empData in dicData)
            {
                r = Employees.NewRow();

                foreach (string s in ColumnsUsed)
                {
                    // Each cell starts as DBNull, so a column missing from the source record stays
                    // empty.
                    r[s] = System.DBNull.Value;

                    if (empData.ContainsKey(s))
                    {

                        if (empData[s] == null)
                        {
                            r[s] = System.DBNull.Value;
                        }
                        else
                        {
                            r[s] = empData[s];
                        }

                        // A null boolean becomes false, but only when the source record has the
                        // key; a bool column missing from the record stays DBNull.
                        if (r[s] == System.DBNull.Value && Employees.Columns[s].DataType == typeof(bool))
                        {
                            r[s] = false;
                        }

                    }
                }
                Employees.Rows.Add(r);
            }

            // Binding happens after the table is fully built, because the grid generates its
            // columns from the table's schema.
            Rebind();
        }

        private void Rebind()
        {
            // PopulateColumns rebuilds the grid columns from the table, so HideAndAddTotalColumns
            // has to run after it or its settings would be lost.
            gridControl1.DataSource = Employees;
            gridView1.PopulateColumns();
            HideAndAddTotalColumns();
            gridView1.BestFitColumns();
            this.AutoSize = true;
        }

        private void HideAndAddTotalColumns()
        {
            // Visibility, editors and formats are matched to each column by field name.
            foreach (GridColumn column in gridView1.Columns)
            {
                if (ColumnsToHide.Contains(column.FieldName))
                    column.Visible = false;

                if (Employees.Columns[column.FieldName].DataType == typeof(DateTime))
                {
                    // A date editor that treats DateTime.MinValue as null and shows it as a blank
                    // cell.
                    RepositoryItemDateEdit dt = new RepositoryItemDateEdit();
                    dt.NullDate = DateTime.MinValue;
                    dt.NullText = "";

                    column.ColumnEdit = dt;
                }

                // A column gets a footer summary (the designer turns the footer on) and a matching
                // cell format only when PTSEditorUtils.TotalColumns holds an entry with its field
                // name.
                SummaryInfoItem summaryInfoItem = PTSEditorUtils.TotalColumns.FirstOrDefault(t => t.FieldName == column.FieldName);
                if (summaryInfoItem != null)
                {
                    column.SummaryItem.SummaryType = summaryInfoItem.SummaryType;
                    column.SummaryItem.DisplayFormat = summaryInfoItem.FormatString;
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    column.DisplayFormat.FormatString = summaryInfoItem.FormatString;
                }
            }
        }

        /// <summary>
        /// Same filter as EmployeeForLocal plus a TaxType filter. A null or empty argument matches
        /// any value. A row whose table has no TaxType column counts as tax type "", so a non-empty
        /// taxType matches no row there. Results are produced lazily, so the rows are read only
        /// while the caller enumerates.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> EmployeeForLocalOther(string companyID, string employeeID, string state, string localCode,
                   string municipalityCode, string taxType)
        {
            foreach (DataRow row in Employees.Rows)
            {
                // CompanyID and EmployeeID are cast without a DBNull check, so each row is
                // expected to carry both; a DBNull there makes the cast throw.
                string empCompanyID = (string)row["CompanyID"];
                string empEmployeeID = (string)row["EmployeeID"];
                string empState = row["State"] != DBNull.Value ? (string)row["State"] : null;
                string empLocalCode = row["LocalCode"] != DBNull.Value ? (string)row["LocalCode"] : null;
                // A missing MunicipalityCode counts as "", so it matches a municipalityCode
                // argument of "" but not "X". A missing State or LocalCode counts as null and
                // matches only an empty filter.
                string empMunicipalityCode = row["MunicipalityCode"] != DBNull.Value ? (string)row["MunicipalityCode"] : "";
                string empTaxType = string.Empty; ;
                if (row.Table.Columns.Contains("TaxType"))
                {
                    empTaxType = row["TaxType"] != DBNull.Value ? (string)row["TaxType"] : "";
                }

                if (string.IsNullOrEmpty(companyID) || companyID == empCompanyID)
                {
                    if (string.IsNullOrEmpty(employeeID) || employeeID == empEmployeeID)
                    {
                        if (string.IsNullOrEmpty(state) || state == empState)
                        {
                            if (string.IsNullOrEmpty(localCode) || localCode == empLocalCode)
                            {
                                if (string.IsNullOrEmpty(municipalityCode) || municipalityCode == empMunicipalityCode)
                                {
                                    if (string.IsNullOrEmpty(taxType) || taxType == empTaxType)
                                    {
                                        // The yielded record has every table column, hidden ones
                                        // included, keyed by column name.
                                        Dictionary<string, object> data = new Dictionary<string, object>();

                                        foreach (DataColumn col in row.Table.Columns)
                                        {
                                            data.Add(col.ColumnName, row[col]);
                                        }

                                        yield return data;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields one record per row whose company, employee, state, local and municipality match
        /// the arguments; null or empty arguments act as wildcards, and results are built lazily
        /// from the current table.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> EmployeeForLocal(string companyID, string employeeID, string state, string localCode,
            string municipalityCode)
        {
            foreach (DataRow row in Employees.Rows)
            {
                string empCompanyID = (string)row["CompanyID"];
                string empEmployeeID = (string)row["EmployeeID"];
                string empState = row["State"] != DBNull.Value ? (string)row["State"] : null;
                string empLocalCode = row["LocalCode"] != DBNull.Value ? (string)row["LocalCode"] : null;
                string empMunicipalityCode = row["MunicipalityCode"] != DBNull.Value ? (string)row["MunicipalityCode"] : "";

                if (string.IsNullOrEmpty(companyID) || companyID == empCompanyID)
                {
                    if (string.IsNullOrEmpty(employeeID) || employeeID == empEmployeeID)
                    {
                        if (string.IsNullOrEmpty(state) || state == empState)
                        {
                            if (string.IsNullOrEmpty(localCode) || localCode == empLocalCode)
                            {
                                if (string.IsNullOrEmpty(municipalityCode) || municipalityCode == empMunicipalityCode)
                                {
                                    Dictionary<string, object> data = new Dictionary<string, object>();

                                    foreach (DataColumn col in row.Table.Columns)
                                    {
                                        data.Add(col.ColumnName, row[col]);
                                    }

                                    yield return data;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any utilized field belongs to the LocalEmployees entity, and
        /// false for an empty list.
        /// </summary>
        public override bool SupportsData(List<UtilizedDataCollector.UtilizedDataField> utilizedData)
        {
            //Determine if there are any employees in this file.
            foreach (UtilizedDataField field in utilizedData)
            {
                if (field.ParentDataEntity.Name == "LocalEmployees")
                    return true;
            }

            return false;
        }

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Each cell edit asks the parent form to recompute the total for that column's field
            // name.
            PTSEditForm parentForm = (PTSEditForm)ParentForm;
            parentForm.UpdateTotal(CompanyID, e.Column.FieldName);
        }

        private void gridView1_ColumnChanged(object sender, EventArgs e)
        {
            // The column itself is the sender, and its caption is rebuilt from the field name
            // split at camel-case boundaries.
            if (sender != null && sender is GridColumn)
            {
                GridColumn col = (GridColumn)sender;
                col.Caption = PTSEditorUtils.SplitFieldNameOnCamelCase(col.FieldName);
            }
        }

        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            DataRow newRow = Employees.NewRow();
            // New rows from the bottom new-item row get this company's ID and a fresh GUID string
            // as EmployeeID, which keeps the key the lookups filter on unique.
            gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["CompanyID"], this.CompanyID);
            gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["EmployeeID"], System.Guid.NewGuid().ToString());
            if (this.State != null)
            {
                gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["State"], this.State);
            }
            if (this.LocalCode != null)
            {
                gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["LocalCode"], this.LocalCode);
            }
            if (this.MunicipalityCode != null)
            {
                gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["MunicipalityCode"], this.MunicipalityCode);
            }
            // The TaxType column exists only for the two atlas types that add it, and it takes the
            // atlas type name as its value.
            if (ColumnsUsed.Contains("TaxType") == true)
            {
                gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["TaxType"], this.AtlasType);
            }
        }

        private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                // The delete entry is added only to the menu shown for a row.
                e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Delete Row", new EventHandler(rowDeleteContextMenuClick)));
            }
        }

        private void rowDeleteContextMenuClick(object sender, EventArgs e)
        {
            // The focused row is a DataRowView over the Employees table, so deleting it removes or
            // marks the row in the same table the lookups read.
            object rowObject = gridView1.GetFocusedRow();
            if (rowObject != null && rowObject is DataRowView)
            {
                (rowObject as DataRowView).Delete();
            }
        }
    }
}
