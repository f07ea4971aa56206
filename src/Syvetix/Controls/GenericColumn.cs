using System.Collections.Generic;
using System.Data;

namespace Syvetix.Controls
{
	/// <summary>
	/// How a GenericMapper column edits its value: typed text (Text, TextBox), a fixed value
	/// (Constant), a value looked up from the row's other columns (Label), or a choice from a
	/// list (DataSource, cmbLookup, Autofill, Combo, Selector).
	/// </summary>
	public enum ColumnTypes
	{
		Text,
		Label,
		DataSource,
		Constant,
		TextBox,
		cmbLookup,
		Autofill,
		Combo,
		Selector
	}

	/// <summary>
	/// One column of a GenericMapper. The filter narrows the source rows by the row's other
	/// columns, each named by its caption in braces ("Type={Type}"). The mapper's data table
	/// holds valueMember; the grid shows displayMember.
	/// </summary>
	public class GenericColumn
	{
		public ColumnTypes ColumnType;
		public string Filter;
		public DataTable Source;
		public object Tag;
		public string Caption;
		public int Width;
		public bool Required;
		public string DisplayMember;
		public string ValueMember;
		public string HelpText;

		/// <summary>No two rows may hold the same value in this column.</summary>
		public bool unique;
		/// <summary>The value is cleared when a column to its left changes.</summary>
		public bool clearMeIfSomethingToMyLeftChanges;
		/// <summary>Tool tips by value.</summary>
		public Dictionary<string, string> mouseOverLookup;

		public GenericColumn(ColumnTypes type, string filter, DataTable source, object tag, string caption, int width)
			: this(type, filter, source, tag, caption, width, false, null, null)
		{
		}

		public GenericColumn(ColumnTypes type, string filter, DataTable source, object tag, string caption, int width, bool required, string displayMember)
			: this(type, filter, source, tag, caption, width, required, displayMember, displayMember)
		{
		}

		public GenericColumn(ColumnTypes type, string filter, DataTable source, object tag, string caption, int width, bool required, string displayMember, string valueMember)
		{
			ColumnType = type;
			Filter = filter;
			Source = source;
			Tag = tag;
			Caption = caption;
			Width = width;
			Required = required;
			DisplayMember = displayMember;
			ValueMember = valueMember ?? displayMember;
		}

		/// <summary>
		/// The list the column's values are chosen from (the column's member names the value),
		/// its help text, and the filter that narrows it.
		/// </summary>
		public void SetLookup(DataTable table, object tag, string column, string helpText, string filter)
		{
			Source = table;
			if (DisplayMember == null)
				DisplayMember = column;
			if (ValueMember == null)
				ValueMember = column;
			HelpText = helpText;
			if (!string.IsNullOrEmpty(filter))
				Filter = filter;
		}

		internal bool IsList
		{
			get { return Source != null && ColumnType != ColumnTypes.Label && ColumnType != ColumnTypes.Constant && ColumnType != ColumnTypes.TextBox; }
		}
	}
}
