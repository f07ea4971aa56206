using System;
using System.Collections;
using System.IO;
using ExcelDataReader;

namespace Syvetix.GSUtils.IO
{
	/// <summary>
	/// Reads a table file line by line: an Excel workbook's first sheet (.xls, .xlsx) or
	/// tab-separated text; the first line holds the headers. Each line comes as a Hashtable of
	/// header to value (text; blank for an empty cell).
	/// </summary>
	public class TableFileReader : IDisposable
	{
		private ArrayList headers = new ArrayList();
		private ArrayList lines = new ArrayList();
		private int position;

		public static TableFileReader GetTableFileReader(string path)
		{
			string ext = Path.GetExtension(path).ToLower();
			TableFileReader tfr = new TableFileReader();
			if (ext == ".xls" || ext == ".xlsx")
			{
				using (FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read))
				using (IExcelDataReader xr = ExcelReaderFactory.CreateReader(fs))
				{
					while (xr.Read())
					{
						string[] cells = new string[xr.FieldCount];
						for (int c = 0; c < cells.Length; c++)
							cells[c] = xr.GetValue(c) == null ? "" : xr.GetValue(c).ToString();
						tfr.lines.Add(cells);
					}
				}
			}
			else
			{
				foreach (string l in File.ReadAllLines(path))
					if (l.Trim() != "")
						tfr.lines.Add(l.Split('\t'));
			}
			if (tfr.lines.Count > 0)
			{
				foreach (string h in (string[])tfr.lines[0])
					tfr.headers.Add(h.Trim().Trim('"'));
				tfr.lines.RemoveAt(0);
			}
			return tfr;
		}

		public ArrayList Headers
		{
			get { return headers; }
		}

		/// <summary>The number of lines after the headers.</summary>
		public int Length
		{
			get { return lines.Count; }
		}

		/// <summary>The number of lines read.</summary>
		public int Position
		{
			get { return position; }
		}

		/// <summary>The next line, or null after the last.</summary>
		public Hashtable ReadLine()
		{
			if (position >= lines.Count)
				return null;
			string[] cells = (string[])lines[position++];
			Hashtable line = new Hashtable();
			for (int i = 0; i < headers.Count; i++)
				line[headers[i]] = i < cells.Length ? cells[i].Trim().Trim('"') : "";
			return line;
		}

		public void Dispose()
		{
			lines.Clear();
		}
	}
}
