using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Controls
{
	/// <summary>
	/// A grid that maps values onto values: each GenericColumn edits the data table's column at
	/// the same position, so the page that hands in the table saves the user's rows from it.
	/// </summary>
	public class GenericMapper : UserControl
	{
		private DataGridView grid = new DataGridView();
		private Label help = new Label();
		private ArrayList columns;
		private DataTable data;
		private bool allowMoreRows;

		public event GenericRow.RowDeletedHandler RowDeleted;

		public GenericMapper()
		{
			help.Dock = DockStyle.Bottom;
			help.Height = 18;
			grid.Dock = DockStyle.Fill;
			grid.AutoGenerateColumns = false;
			grid.RowHeadersWidth = 24;
			grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(grid_CellBeginEdit);
			grid.CellValidating += new DataGridViewCellValidatingEventHandler(grid_CellValidating);
			grid.CellValueChanged += new DataGridViewCellEventHandler(grid_CellValueChanged);
			grid.CellEnter += new DataGridViewCellEventHandler(grid_CellEnter);
			grid.UserDeletingRow += new DataGridViewRowCancelEventHandler(grid_UserDeletingRow);
			grid.CellFormatting += new DataGridViewCellFormattingEventHandler(grid_CellFormatting);
			grid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(grid_EditingControlShowing);
			// The row being edited goes into the table when the grid is left (the page's Next).
			grid.Leave += delegate { grid.EndEdit(); if (data != null) grid.BindingContext[data].EndCurrentEdit(); };
			Controls.Add(grid);
			Controls.Add(help);
		}

		public bool AllowMoreRows
		{
			get { return allowMoreRows; }
			set { allowMoreRows = value; grid.AllowUserToAddRows = value; }
		}

		public Color AlternatingBackColor
		{
			get { return grid.AlternatingRowsDefaultCellStyle.BackColor; }
			set { grid.AlternatingRowsDefaultCellStyle.BackColor = value; }
		}

		public Color HeaderBackColor
		{
			get { return grid.ColumnHeadersDefaultCellStyle.BackColor; }
			set { grid.ColumnHeadersDefaultCellStyle.BackColor = value; grid.EnableHeadersVisualStyles = false; }
		}

		public Color MainBackColor
		{
			get { return grid.BackgroundColor; }
			set { grid.BackgroundColor = value; grid.DefaultCellStyle.BackColor = value; }
		}

		/// <summary>The grid, for a page's own look.</summary>
		public DataGridView Grid
		{
			get { return grid; }
		}

		/// <summary>
		/// Shows the table's rows in the columns given (the n-th GenericColumn edits the table's
		/// n-th column); edits and new rows are written into the table.
		/// </summary>
		public void Init(ArrayList columns, DataTable data)
		{
			this.columns = columns;
			this.data = data;
			grid.DataSource = null;
			// A fresh binding context, so that a page set up again shows its rows (Mono's grid
			// showed none after a row had been entered on the last visit).
			grid.BindingContext = new BindingContext();
			grid.Columns.Clear();
			for (int i = 0; i < columns.Count; i++)
			{
				GenericColumn gc = (GenericColumn)columns[i];
				while (data.Columns.Count <= i)
					data.Columns.Add(gc.Caption);
				DataGridViewColumn col;
				if (gc.IsList)
				{
					DataGridViewComboBoxColumn cb = new DataGridViewComboBoxColumn();
					cb.DataSource = gc.Source;
					cb.DisplayMember = gc.DisplayMember;
					cb.ValueMember = gc.ValueMember;
					cb.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
					col = cb;
				}
				else
				{
					col = new DataGridViewTextBoxColumn();
					col.ReadOnly = gc.ColumnType == ColumnTypes.Label || gc.ColumnType == ColumnTypes.Constant;
				}
				col.Name = gc.Caption;
				col.HeaderText = gc.Caption;
				col.Width = gc.Width;
				col.DataPropertyName = data.Columns[i].ColumnName;
				grid.Columns.Add(col);
			}
			grid.AllowUserToAddRows = allowMoreRows;
			grid.AllowUserToDeleteRows = true;
			grid.DataSource = data;
		}

		/// <summary>The filter with each {caption} replaced by the row's value in that column.</summary>
		private string RowFilter(string filter, int row)
		{
			for (int i = 0; i < columns.Count; i++)
			{
				string caption = ((GenericColumn)columns[i]).Caption;
				if (filter.IndexOf("{" + caption + "}") >= 0)
				{
					object v = grid.Rows[row].Cells[i].Value;
					string s = v == null || v == DBNull.Value ? "" : v.ToString();
					filter = filter.Replace("{" + caption + "}", "'" + s.Replace("'", "''") + "'");
				}
			}
			return filter;
		}

		private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			GenericColumn gc = (GenericColumn)columns[e.ColumnIndex];
			if (gc.IsList && !string.IsNullOrEmpty(gc.Filter))
			{
				DataView dv = new DataView(gc.Source);
				dv.RowFilter = RowFilter(gc.Filter, e.RowIndex);
				((DataGridViewComboBoxCell)grid.Rows[e.RowIndex].Cells[e.ColumnIndex]).DataSource = dv;
			}
		}

		private void grid_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (columns != null)
				help.Text = ((GenericColumn)columns[e.ColumnIndex]).HelpText;
		}

		private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			GenericColumn gc = (GenericColumn)columns[e.ColumnIndex];
			if (!gc.unique || !grid.IsCurrentCellDirty)
				return;
			object v = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
			string s = v == null ? "" : v.ToString();
			if (s == "")
				return;
			for (int r = 0; r < grid.Rows.Count; r++)
			{
				if (r == e.RowIndex || grid.Rows[r].IsNewRow)
					continue;
				object o = grid.Rows[r].Cells[e.ColumnIndex].FormattedValue;
				if (o != null && o.ToString() == s)
				{
					MessageBox.Show("'" + s + "' is already mapped.", gc.Caption);
					e.Cancel = true;
					return;
				}
			}
		}

		private bool changing;

		private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (changing || e.RowIndex < 0)
				return;
			changing = true;
			try
			{
				DataGridViewRow row = grid.Rows[e.RowIndex];
				// A list cell stores the value member of the item whose text was chosen (Mono's
				// combo cell hands back the text).
				GenericColumn edited = (GenericColumn)columns[e.ColumnIndex];
				object v = row.Cells[e.ColumnIndex].Value;
				if (edited.IsList && edited.DisplayMember != edited.ValueMember && v != null)
					foreach (DataRow r in edited.Source.Select(string.IsNullOrEmpty(edited.Filter) ? "" : RowFilter(edited.Filter, e.RowIndex)))
						if (r[edited.DisplayMember].ToString() == v.ToString())
							row.Cells[e.ColumnIndex].Value = r[edited.ValueMember];
				for (int i = e.ColumnIndex + 1; i < columns.Count; i++)
				{
					GenericColumn gc = (GenericColumn)columns[i];
					if (gc.clearMeIfSomethingToMyLeftChanges)
						row.Cells[i].Value = DBNull.Value;
					if (gc.ColumnType == ColumnTypes.Label && gc.Source != null && !string.IsNullOrEmpty(gc.Filter))
					{
						DataRow[] found = gc.Source.Select(RowFilter(gc.Filter, e.RowIndex));
						row.Cells[i].Value = found.Length > 0 ? found[0][gc.ValueMember] : DBNull.Value;
					}
				}
			}
			finally
			{
				changing = false;
			}
		}

		private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			GenericColumn gc = (GenericColumn)columns[e.ColumnIndex];
			string tip;
			if (gc.mouseOverLookup != null && e.Value != null && gc.mouseOverLookup.TryGetValue(e.Value.ToString(), out tip))
				grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = tip;
		}

		/// <summary>A list's editing box opens on the cell's value, not on the list's first item.</summary>
		private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			ComboBox cb = e.Control as ComboBox;
			if (cb == null)
				return;
			object v = grid.CurrentCell.Value;
			cb.SelectedIndex = -1;
			if (v != null && v != DBNull.Value)
				cb.SelectedValue = v;
		}

		private void grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			if (RowDeleted == null || e.Row.IsNewRow)
				return;
			object[] values = new object[columns.Count];
			for (int i = 0; i < values.Length; i++)
			{
				object v = e.Row.Cells[i].Value;
				values[i] = v == DBNull.Value ? null : v;
			}
			RowDeleted(new GenericRow(values), EventArgs.Empty);
		}
	}
}
