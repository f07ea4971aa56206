/*
 * Shows recipient rows in an editable grid and hands them back as dictionaries. Init, after
 * base.Init, picks the columns: fixed name and ID columns plus each utilized field whose parent
 * entity name contains "Recipient". It types each column through a column-to-entity map, fills a
 * DataTable from the data provider or from a function on a related entity, then binds and formats
 * the grid. RecipientInfo and RecipientCoreInfo read that same table, so Init must run before
 * either is enumerated. A cell edit asks the parent PTSEditForm to refresh totals for the edited
 * column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using static Syvetix.GALVADOR.UtilizedDataCollector;

namespace Syvetix.GALVADOR.Editor.Controls
{
    public partial class RecipientInfoEditor : BasePTSEditControl
    {
        /// <summary>
        /// Backing table for the grid; grid edits land in its rows, and both read-back methods
        /// enumerate those rows.
        /// </summary>
        private DataTable Recipients;
        private List<string> ColumnsUsed;
        /// <summary>
        /// Columns kept in the table and in RecipientInfo output but hidden from the grid view.
        /// </summary>
        private List<string> ColumnsToHide;
        /// <summary>
        /// Maps each column name to a parent entity name, used here only to choose the column's
        /// type through GetTypeForColumn.
        /// </summary>
        private Dictionary<string, string> ColumnParentEntityMap;

        public RecipientInfoEditor()
        {
            InitializeComponent();
        }

        public override string ControlType
        {
            get
            {
                return "Recipients";
            }
        }

        public override decimal AddOrder
        {
            get
            {
                return 40;
            }
        }

        public override void Init(List<UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);

            this.ColumnsToHide = new List<string> { "CompanyID", "RecipientID", "SlipNumber" };

            this.ColumnsUsed = new List<string> { "rFirstName", "rLastName" };

            // The hidden columns are added to ColumnsUsed so that they exist in the table;
            // RecipientInfo and RecipientCoreInfo cast CompanyID and RecipientID from every row.
            this.ColumnsUsed.AddRange(this.ColumnsToHide);

            this.ColumnParentEntityMap = new Dictionary<string, string>();
            this.ColumnsUsed.ForEach((c) =>
            {
                this.ColumnParentEntityMap.Add(c, "Recipient");
            });

            // Sorting by OrderBy sets the grid order after the fixed columns. The Contains check
            // skips names already present, so the first field in sort order wins and
            // ColumnParentEntityMap.Add never gets a duplicate key.
            utilizedData.Where(u => u.ParentDataEntity.Name.Contains("Recipient")).OrderBy(u => u.OrderBy).Select(s => new { FieldName = s.FieldName, ParentName = s.ParentDataEntity.Name }).ToList().ForEach(s =>
            {
                if (!this.ColumnsUsed.Contains(s.FieldName))
                {
                    this.ColumnsUsed.Add(s.FieldName);
                    // A field found in the ESP_Recipients core table is typed as a Recipient
                    // column even when it is listed under another entity.
                    if (this.IsCoreVendorColumn(s.FieldName))
                    {
                        this.ColumnParentEntityMap.Add(s.FieldName, "Recipient");
                    }
                    else
                    {
                        this.ColumnParentEntityMap.Add(s.FieldName, s.ParentName);
                    }
                }
            });

            this.Recipients = new DataTable();
            foreach (string column in this.ColumnsUsed)
            {
                this.Recipients.Columns.Add(column, this.GetTypeForColumn(this.ColumnParentEntityMap[column], column));
            }

            IEnumerable<Dictionary<string, object>> dataForGrid = dataProvider.Recipients(companyID);
            // The first utilized field whose entity name contains "Recipient" but is not exactly
            // "Recipient" picks the source. If that entity has both a Function and FunctionParams,
            // GetEnumerable replaces the provider's Recipients list.
            var loopingField = utilizedData.FirstOrDefault(u => u.ParentDataEntity.Name.Contains("Recipient") && u.ParentDataEntity.Name != "Recipient");
            var e = loopingField != null ? loopingField.ParentDataEntity : null;
            if (e != null && e.Function != null && e.FunctionParams != null)
            {
                dataForGrid = this.GetEnumerable(e.Function, e.FunctionParams, dataProvider);
            }

            foreach (Dictionary<string, object> recip in dataForGrid)
            {
                DataRow row = this.Recipients.NewRow();
                foreach (string column in this.ColumnsUsed)
                {
                    // Each column starts as DBNull, so a key missing from the source row and a
                    // null value both end up as DBNull.
                    row[column] = DBNull.Value;
                    if (recip.ContainsKey(column))
                    {
                        if (recip[column] == null)
                        {
                            row[column] = DBNull.Value;
                        }
                        else
                        {
                            row[column] = recip[column];
                        }
                    }

                    // Boolean, Int32 and Decimal columns turn DBNull into false, 0 or 0m, so
                    // numeric totals and checkboxes get a value; columns of other types stay
                    // DBNull.
                    if (row[column] == DBNull.Value)
                    {
                        if (this.Recipients.Columns[column].DataType == typeof(Boolean))
                        {
                            row[column] = false;
                        }
                        else if (this.Recipients.Columns[column].DataType == typeof(Int32))
                        {
                            row[column] = 0;
                        }
                        else if (this.Recipients.Columns[column].DataType == typeof(Decimal))
                        {
                            row[column] = 0m;
                        }
                    }
                }

                this.Recipients.Rows.Add(row);
            }

            this.gridControl1.DataSource = this.Recipients;

            // PopulateColumns creates one grid column per table column, so it must run before
            // HideAndAddTotalColumns, which walks the grid's columns.
            this.gridView1.PopulateColumns();

            this.HideAndAddTotalColumns();

            this.AutoSize = true;
        }

        /// <summary>
        /// Hides each grid column listed in ColumnsToHide. When PTSEditorUtils.TotalColumns has an
        /// entry with the same field name, it sets the footer summary type and uses that entry's
        /// format string for both the footer and the cells.
        /// </summary>
        private void HideAndAddTotalColumns()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridView1.Columns)
            {
                if (this.ColumnsToHide.Contains(column.FieldName))
                {
                    column.Visible = false;
                }

                SummaryInfoItem sum = PTSEditorUtils.TotalColumns.FirstOrDefault(t => t.FieldName == column.FieldName);
                if (sum != null)
                {
                    column.SummaryItem.SummaryType = sum.SummaryType;
                    column.SummaryItem.DisplayFormat = sum.FormatString;

                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    column.DisplayFormat.FormatString = sum.FormatString;
                }
            }
        }

        /// <summary>
        /// Lazily yields one dictionary per table row holding every column, hidden ones included. A
        /// non-empty atlasType that differs from this control's AtlasType yields nothing. A null or
        /// empty companyID keeps all rows; otherwise only rows with a matching CompanyID are kept,
        /// so "A" skips a row whose CompanyID is "B". Rows are read at enumeration time, so grid
        /// edits made before then are included.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> RecipientInfo(string companyID, string atlasType)
        {
            if (!string.IsNullOrEmpty(atlasType) && atlasType != this.AtlasType)
            {
                yield break;
            }

            foreach (DataRow row in this.Recipients.Rows)
            {
                string recipCompanyID = (string)row["CompanyID"];
                string recipientID = (string)row["RecipientID"];

                if (!string.IsNullOrEmpty(companyID) && companyID != recipCompanyID)
                {
                    continue;
                }

                Dictionary<string, object> data = new Dictionary<string, object>();
                foreach (DataColumn dc in row.Table.Columns)
                {
                    data.Add(dc.ColumnName, row[dc]);
                }

                yield return data;
            }

            yield break;
        }

        /// <summary>
        /// Uses the same company filter as RecipientInfo but has no atlasType check. Each
        /// dictionary holds only the columns that IsCoreVendorColumn accepts, and a row with none
        /// of them yields an empty dictionary.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> RecipientCoreInfo(string companyID)
        {
            foreach (DataRow row in this.Recipients.Rows)
            {
                string recipCompanyID = (string)row["CompanyID"];
                string recipientID = (string)row["RecipientID"];

                if (!string.IsNullOrEmpty(companyID) && companyID != recipCompanyID)
                {
                    continue;
                }

                Dictionary<string, object> data = new Dictionary<string, object>();
                foreach (DataColumn dc in row.Table.Columns)
                {
                    if (this.IsCoreVendorColumn(dc.ColumnName))
                    {
                        data.Add(dc.ColumnName, row[dc]);
                    }
                }

                yield return data;
            }
        }

        /// <summary>
        /// True when ParentDataMapping.DataProviderFields lists this column name under the
        /// ESP_Recipients table.
        /// </summary>
        private Boolean IsCoreVendorColumn(string columnName)
        {
            var field = ParentDataMapping.DataProviderFields.FirstOrDefault(f => f.Name == columnName && f.SqlDataProviderTableName == "ESP_Recipients");
            if (field != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the same entity-name test that Init uses to pick columns; an empty list returns
        /// false.
        /// </summary>
        public override bool SupportsData(List<UtilizedDataField> utilizedData)
        {
            foreach (UtilizedDataField field in utilizedData)
            {
                if (field.ParentDataEntity.Name.Contains("Recipient"))
                {
                    return true;
                }
            }

            return false;
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The hard cast requires the hosting form to be a PTSEditForm.
            PTSEditForm form = (PTSEditForm)this.ParentForm;
            form.UpdateTotal(this.CompanyID, e.Column.FieldName);
        }

        private void gridView1_ColumnChanged(object sender, EventArgs e)
        {
            // Only column senders get a new caption, built from the field name split at camel-case
            // boundaries.
            if (sender != null && sender is DevExpress.XtraGrid.Columns.GridColumn)
            {
                DevExpress.XtraGrid.Columns.GridColumn colum = (DevExpress.XtraGrid.Columns.GridColumn)sender;
                colum.Caption = PTSEditorUtils.SplitFieldNameOnCamelCase(colum.FieldName);
            }
        }
    }
}
