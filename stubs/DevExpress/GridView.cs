// Stand-in for the DevExpress GridView that the advanced mode editors use: its columns, options and
// events, driving the DataGridView of its GridControl.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }

    public enum GridMenuType { User, Summary, Column, Group, Row }

    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ColumnAutoWidth { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; }
    }

    public class GridViewAppearances
    {
        private readonly AppearanceObject evenRow = new AppearanceObject();
        private readonly AppearanceObject footerPanel = new AppearanceObject();
        public AppearanceObject EvenRow { get { return evenRow; } }
        public AppearanceObject FooterPanel { get { return footerPanel; } }
    }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu)
        {
            MenuType = menuType;
            Menu = menu;
        }

        public GridMenuType MenuType { get; private set; }
        public DXPopupMenu Menu { get; private set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>
    /// The grid's columns and behaviour. Each GridColumn is shown as a DataGridView column bound
    /// to its FieldName; the cell type follows its ColumnEdit.
    /// </summary>
    public class GridView : BaseView
    {
        private readonly GridColumnCollection columns;
        /// <summary>
        /// ShowGroupPanel, ShowAutoFilterRow and OptionsCustomization.AllowGroup are only stored in
        /// this stub and ApplyOptions never reads them, whereas DevExpress shows a group panel and
        /// an auto filter row and allows grouping when they are set.
        /// </summary>
        private readonly GridOptionsView optionsView = new GridOptionsView { ShowIndicator = true, ColumnAutoWidth = true, ShowGroupPanel = true };
        private readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        private readonly GridViewAppearances appearance = new GridViewAppearances();
        private GridControl gridControl;

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event InitNewRowEventHandler InitNewRow;
        public event EventHandler ColumnChanged;

        public GridView()
        {
            columns = new GridColumnCollection(this);
        }

        public string Name { get; set; }
        public GridColumnCollection Columns { get { return columns; } }
        public GridOptionsView OptionsView { get { return optionsView; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridViewAppearances Appearance { get { return appearance; } }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                    return;
                gridControl = value;
                if (gridControl.MainView != this)
                    gridControl.MainView = this;
                DataGridView grid = gridControl.Grid;
                grid.CellValueChanged += Grid_CellValueChanged;
                grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
                gridControl.NewRowLink.LinkClicked += delegate { AddNewRow(); };
                grid.CellMouseDown += Grid_CellMouseDown;
                grid.CellFormatting += Grid_CellFormatting;
                grid.CellParsing += Grid_CellParsing;
                grid.DataError += Grid_DataError;
                grid.RowsAdded += delegate { UpdateFooter(); };
                grid.RowsRemoved += delegate { UpdateFooter(); };
                // Mono fills a bound grid without RowsAdded, so the footer is made again once it is filled.
                grid.DataBindingComplete += delegate { UpdateFooter(); };
                SyncColumns();
            }
        }

        private DataGridView Grid
        {
            get { return gridControl == null ? null : gridControl.Grid; }
        }

        /// <summary>
        /// The data item of the focused row: a DataRowView for a table, else the list's object.
        /// </summary>
        public object GetFocusedRow()
        {
            return Grid == null || Grid.CurrentRow == null ? null : Grid.CurrentRow.DataBoundItem;
        }

        public void RefreshData()
        {
            if (Manager == null)
                return;
            Manager.Refresh();
            Grid.Invalidate();
            UpdateFooter();
        }

        public void BestFitColumns()
        {
            if (Grid != null)
                Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Makes one column per field of the data source and raises ColumnChanged for each.
        /// </summary>
        public void PopulateColumns()
        {
            columns.Clear();
            foreach (string field in FieldsOf(Grid == null ? null : Grid.DataSource))
            {
                GridColumn column = new GridColumn { FieldName = field, Caption = field, Name = "col" + field };
                columns.Add(column);
                if (ColumnChanged != null)
                    ColumnChanged(column, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets a field of a row's data item; a null column does nothing.
        /// </summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            // A negative handle does nothing here, unlike DevExpress, which uses negative handles
            // for group rows and the new-item row. The value is written through the property
            // descriptor, and no CellValueChanged is raised here, whereas the DevExpress method
            // raises that event.
            CurrencyManager manager = Manager;
            if (column == null || manager == null || rowHandle < 0 || rowHandle >= manager.Count)
                return;
            PropertyDescriptor property = manager.GetItemProperties()[column.FieldName];
            if (property != null)
                property.SetValue(manager.List[rowHandle], value);
            Grid.InvalidateRow(rowHandle);
        }

        private CurrencyManager Manager
        {
            get { return Grid == null || Grid.DataSource == null || Grid.BindingContext == null ? null : (CurrencyManager)Grid.BindingContext[Grid.DataSource, Grid.DataMember]; }
        }

        private static string[] FieldsOf(object dataSource)
        {
            DataTable table = dataSource as DataTable ?? (dataSource is DataView ? ((DataView)dataSource).Table : null);
            if (table != null)
                return table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            IList list = dataSource as IList;
            if (list != null)
                return ListBindingHelper.GetListItemProperties(list).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
            return new string[0];
        }

        #region DataGridView columns
        internal void SyncColumns()
        {
            if (Grid == null)
                return;
            Grid.Columns.Clear();
            foreach (GridColumn column in columns)
                UpdateColumn(column);
            ApplyOptions();
            UpdateFooter();
        }

        private void ApplyOptions()
        {
            // Top and Bottom both only show the link docked under the grid in this stub, and the
            // row always goes to the end of the list, while DevExpress draws a new-item row at the
            // top or bottom of the rows.
            gridControl.NewRowLink.Visible = optionsView.NewItemRowPosition != NewItemRowPosition.None;
            Grid.RowHeadersVisible = optionsView.ShowIndicator;
            Grid.AutoSizeColumnsMode = optionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (optionsView.EnableAppearanceEvenRow && appearance.EvenRow.Options.UseBackColor)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = appearance.EvenRow.BackColor;
            if (appearance.FooterPanel.Options.UseBackColor)
                gridControl.Footer.BackColor = appearance.FooterPanel.BackColor;
            if (appearance.FooterPanel.Options.UseFont && appearance.FooterPanel.Font != null)
                gridControl.Footer.Font = appearance.FooterPanel.Font;
        }

        /// <summary>
        /// Shows the column's settings on its DataGridView column, making that column (again)
        /// when it is missing or its cell type no longer fits the column's editor.
        /// </summary>
        internal void UpdateColumn(GridColumn column)
        {
            if (Grid == null || column.View != this || String.IsNullOrEmpty(column.FieldName))
                return;
            DataGridViewColumn cell = Grid.Columns[column.FieldName];
            Type cellType = column.ColumnEdit is RepositoryItemCheckEdit ? typeof(DataGridViewCheckBoxColumn)
                : column.ColumnEdit is RepositoryItemLookUpEdit ? typeof(DataGridViewComboBoxColumn) : typeof(DataGridViewTextBoxColumn);
            if (cell == null || cell.GetType() != cellType)
            {
                int index = cell == null ? Grid.Columns.Count : cell.Index;
                if (cell != null)
                    Grid.Columns.Remove(cell);
                cell = (DataGridViewColumn)Activator.CreateInstance(cellType);
                cell.Name = column.FieldName;
                cell.DataPropertyName = column.FieldName;
                RepositoryItemLookUpEdit lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
                if (lookUp != null)
                {
                    DataGridViewComboBoxColumn combo = (DataGridViewComboBoxColumn)cell;
                    combo.DataSource = lookUp.DataSource;
                    combo.DisplayMember = lookUp.DisplayMember;
                    combo.ValueMember = lookUp.ValueMember;
                }
                Grid.Columns.Insert(index, cell);
            }
            cell.Tag = column;
            cell.HeaderText = column.Caption ?? column.FieldName;
            cell.Visible = column.Visible;
            cell.ReadOnly = !column.OptionsColumn.AllowEdit;
            cell.MinimumWidth = 5;
            cell.Width = column.Width;
            if (column.AppearanceHeader.TextOptions.WordWrap == WordWrap.NoWrap)
                cell.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            if (column.VisibleIndex >= 0 && column.VisibleIndex < Grid.Columns.Count)
                cell.DisplayIndex = column.VisibleIndex;
        }

        private GridColumn ColumnAt(int index)
        {
            return index < 0 ? null : Grid.Columns[index].Tag as GridColumn;
        }
        #endregion

        #region DataGridView events
        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (e.RowIndex < 0 || column == null)
                return;
            UpdateFooter();
            if (CellValueChanged != null)
                CellValueChanged(this, new CellValueChangedEventArgs(e.RowIndex, column, Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
        }

        /// <summary>
        /// A ticked check box is reported through CellValueChanging before it is committed.
        /// </summary>
        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = Grid.CurrentCell;
            // Only check box cells raise CellValueChanging in this stub, whereas DevExpress raises
            // it for value changes made in any in-place editor.
            if (cell == null || !(cell is DataGridViewCheckBoxCell) || !Grid.IsCurrentCellDirty)
                return;
            if (CellValueChanging != null)
                CellValueChanging(this, new CellValueChangedEventArgs(cell.RowIndex, ColumnAt(cell.ColumnIndex), Convert.ToBoolean(cell.EditedFormattedValue)));
            Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The new-item row: a row is added to the data source, InitNewRow fills it and it gets the
        /// focus. (The DataGridView's own new row is not used: under Mono it loses bound rows.)
        /// </summary>
        internal void AddNewRow()
        {
            CurrencyManager manager = Manager;
            manager.AddNew();
            manager.EndCurrentEdit();
            manager.Refresh();
            int rowHandle = manager.Count - 1;
            // The handle passed here is the new row's list index, not DevExpress's negative
            // new-item row handle, so SetRowCellValue calls made from the handler pass its range
            // check.
            if (InitNewRow != null)
                InitNewRow(this, new InitNewRowEventArgs(rowHandle));
            manager.Refresh();
            Grid.CurrentCell = Grid.Rows[rowHandle].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>
        /// A right click on a data row focuses it and shows the row menu that PopupMenuShowing fills.
        /// </summary>
        private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || Grid.Rows[e.RowIndex].IsNewRow || PopupMenuShowing == null)
                return;
            int columnIndex = e.ColumnIndex >= 0 && Grid.Columns[e.ColumnIndex].Visible ? e.ColumnIndex : Grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
            Grid.CurrentCell = Grid.Rows[e.RowIndex].Cells[columnIndex];
            DXPopupMenu menu = new DXPopupMenu();
            PopupMenuShowing(this, new PopupMenuShowingEventArgs(GridMenuType.Row, menu));
            if (menu.Items.Count == 0)
                return;
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (DXMenuItem item in menu.Items)
                strip.Items.Add(item.Caption, null, item.Click);
            strip.Show(Grid, Grid.PointToClient(Cursor.Position));
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.Value == null || e.Value == DBNull.Value)
                return;
            RepositoryItemDateEdit dateEdit = column.ColumnEdit as RepositoryItemDateEdit;
            if (dateEdit != null && dateEdit.NullDate != null && dateEdit.NullDate.Equals(e.Value))
            {
                e.Value = dateEdit.NullText ?? "";
                e.FormattingApplied = true;
            }
            else if (column.DisplayFormat.FormatType == FormatType.Custom)
            {
                e.Value = column.DisplayFormat.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Reads typed text back as the column's type, allowing the currency signs and groupings
        /// that the display format adds.
        /// </summary>
        private void Grid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            string text = Convert.ToString(e.Value);
            decimal number;
            DateTime date;
            if (e.DesiredType == typeof(DateTime) && String.IsNullOrWhiteSpace(text))
                e.Value = DateTime.MinValue;
            else if (e.DesiredType == typeof(DateTime) && DateTime.TryParse(text, out date))
                e.Value = date;
            else if ((e.DesiredType == typeof(decimal) || e.DesiredType == typeof(int) || e.DesiredType == typeof(double))
                && decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out number))
                e.Value = Convert.ChangeType(number, e.DesiredType);
            else
                return;
            e.ParsingApplied = true;
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if (e.RowIndex >= 0)
                Grid.Rows[e.RowIndex].ErrorText = e.Exception.Message;
        }
        #endregion

        /// <summary>
        /// Shows the sums of the columns with a Sum summary in the footer line.
        /// </summary>
        private void UpdateFooter()
        {
            if (Grid == null)
                return;
            // Only Sum summaries are shown, joined into one label line, whereas DevExpress draws
            // each column's summary in the footer cell under that column and also supports Count,
            // Average, Min and Max.
            var parts = columns.Where(c => c.Visible && c.SummaryItem.SummaryType == SummaryItemType.Sum && Grid.Columns[c.FieldName] != null)
                .Select(c => (c.Caption ?? c.FieldName) + ": " + new FormatInfo { FormatString = c.SummaryItem.DisplayFormat }.GetDisplayText(Sum(c.FieldName)))
                .ToArray();
            gridControl.Footer.Visible = optionsView.ShowFooter && parts.Length > 0;
            gridControl.Footer.Text = String.Join("   ", parts);
        }

        private decimal Sum(string fieldName)
        {
            decimal sum = 0;
            foreach (DataGridViewRow row in Grid.Rows)
            {
                object value = row.IsNewRow ? null : row.Cells[fieldName].Value;
                if (value != null && value != DBNull.Value)
                    sum += Convert.ToDecimal(value);
            }
            return sum;
        }
    }
}
