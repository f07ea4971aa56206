using System;

namespace Syvetix.Controls
{
	/// <summary>
	/// A row of a GenericMapper, as handed to its RowDeleted handlers: the row's values in
	/// column order (blank values are null).
	/// </summary>
	public class GenericRow
	{
		public delegate void RowDeletedHandler(GenericRow deletedRow, EventArgs ea);

		public object RowValues;

		public GenericRow(object[] values)
		{
			RowValues = values;
		}
	}
}
