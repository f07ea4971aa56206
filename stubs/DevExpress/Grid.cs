// Stand-in for the DevExpress grid (GridControl, GridView, GridColumn) that the advanced mode editors use,
// on a WinForms DataGridView: the same names and the behaviour the editors rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : List<BaseView>
    {
    }

    public class GridColumnSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; }
    }

    /// <summary>
    /// The grid: a DataGridView showing MainView's columns over DataSource, with a footer line
    /// of the column sums when the view asks for it.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        internal readonly Label Footer = new Label();
        internal readonly LinkLabel NewRowLink = new LinkLabel();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly ViewCollection viewCollection = new ViewCollection();
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private BaseView mainView;

        public GridControl()
        {
            Grid.Name = "grid";
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Footer.Dock = DockStyle.Bottom;
            Footer.AutoSize = false;
            Footer.Height = 20;
            Footer.Visible = false;
            NewRowLink.Dock = DockStyle.Bottom;
            NewRowLink.Text = "Click here to add a new row";
            NewRowLink.Visible = false;
            Controls.Add(Grid);
            Controls.Add(NewRowLink);
            Controls.Add(Footer);
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                GridView view = value as GridView;
                if (view != null && view.GridControl != this)
                    view.GridControl = this;
            }
        }

        public object DataSource
        {
            get { return Grid.DataSource; }
            set
            {
                Grid.DataSource = value;
                GridView view = mainView as GridView;
                if (view != null)
                    view.SyncColumns();
            }
        }

        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }

        public ViewCollection ViewCollection { get { return viewCollection; } }

        public new UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        /// <summary>
        /// Both calls do nothing in this stub, so each setting takes effect as soon as it is made,
        /// while the DevExpress grid holds back its updates from BeginInit until EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal GridColumn Owner;
        private bool allowEdit = true;
        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; Owner.Changed(); }
        }
    }

    public class GridColumn
    {
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly AppearanceObject appearanceHeader = new AppearanceObject();
        private readonly GridColumnSummaryItem summaryItem = new GridColumnSummaryItem { SummaryType = SummaryItemType.None };
        private string caption, fieldName, name;
        private bool visible = true;
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;
        internal GridView View;

        public GridColumn()
        {
            optionsColumn.Owner = this;
        }

        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value; Changed(); } }
        public string Name { get { return name; } set { name = value; } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public GridColumnSummaryItem SummaryItem { get { return summaryItem; } }

        internal void Changed()
        {
            if (View != null)
                View.UpdateColumn(this);
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        /// <summary>
        /// The column bound to fieldName, or null.
        /// </summary>
        public GridColumn this[string fieldName]
        {
            get { return columns.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        public int Count { get { return columns.Count; } }

        public void AddRange(GridColumn[] range)
        {
            foreach (GridColumn c in range)
                Add(c);
        }

        public void Add(GridColumn column)
        {
            column.View = view;
            columns.Add(column);
            view.UpdateColumn(column);
        }

        public void Clear()
        {
            columns.Clear();
            view.SyncColumns();
        }

        public IEnumerator<GridColumn> GetEnumerator() { return columns.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
