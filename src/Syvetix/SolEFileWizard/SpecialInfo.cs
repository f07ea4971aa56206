using System;
using System.IO;
using System.Windows.Forms;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// The special-information editor: the tab-separated lines of SpecialInfo.dat (after its
	/// header line) in a grid of six columns. Its arguments: the file to read, the width of the
	/// value column, the file to write, and whether the file is shown read-only.
	/// </summary>
	public class SpecialInfo : Form
	{
		private DataGridView grid = new DataGridView();
		private string header;
		private string outFile;

		public SpecialInfo(string[] args)
		{
			outFile = args[2];
			Text = "Special Information";
			ClientSize = new System.Drawing.Size(640, 320);
			StartPosition = FormStartPosition.CenterParent;
			grid.SetBounds(10, 10, 620, 265);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			foreach (string c in new string[] { "Company", "Jurisdiction", "Mag Media Type", "Field Name", "Length", "Value" })
				grid.Columns.Add(c.Replace(" ", ""), c);
			int width;
			if (int.TryParse(args[1], out width))
				grid.Columns[5].Width = width * 4;
			grid.ReadOnly = args[3].ToLower() == "true";
			string[] lines = File.ReadAllLines(args[0]);
			header = lines.Length > 0 ? lines[0] : "CompanyID";
			for (int i = 1; i < lines.Length; i++)
			{
				string[] f = lines[i].Split('\t');
				if (f.Length == 6)
					grid.Rows.Add(f);
			}
			Button save = new Button();
			save.Text = "Save";
			save.SetBounds(475, 285, 75, 25);
			save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			save.Click += new EventHandler(save_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(555, 285, 75, 25);
			cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { grid, save, cancel });
		}

		private void save_Click(object sender, EventArgs e)
		{
			using (StreamWriter sw = new StreamWriter(outFile))
			{
				sw.WriteLine(header);
				foreach (DataGridViewRow r in grid.Rows)
				{
					if (r.IsNewRow)
						continue;
					string[] f = new string[6];
					for (int c = 0; c < 6; c++)
						f[c] = r.Cells[c].Value == null ? "" : r.Cells[c].Value.ToString();
					sw.WriteLine(string.Join("\t", f));
				}
			}
			DialogResult = DialogResult.OK;
		}
	}
}
