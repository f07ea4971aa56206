// Stand-in for the legacy SyveTix e-file engine (a native library) that the e-file wizard's
// intDLLCreator and the history entry points call. This plain replacement writes one line per
// Employee of the payroll XML (its values, '~'-separated) after a header line naming the spec,
// and the totals of what it wrote in tot.tmp (<Total Name= Value= />, as the other creators);
// it builds no agency format and checks no registration key. The merged file it hands the
// editor is the payroll XML itself.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace SyveTix
{
	public delegate void TotalDelegate(string file, string company, string regKey);

	public class InternalDll
	{
		/// <summary>
		/// Writes the e-file for spec specID from the payroll XML into outDir and returns its name;
		/// problems go to outDir\logName, one a line; the number of employees written goes to
		/// outDir\tot.tmp.
		/// </summary>
		public string ProduceMM(string key, string vendor, string inputXml, int specID, string outDir, string logName, ProgressDelegate progress)
		{
			string name = "MM" + specID + ".txt";
			StringBuilder sb = new StringBuilder("SPEC" + specID + Environment.NewLine);
			XmlDocument doc = new XmlDocument();
			doc.Load(inputXml);
			XmlNodeList employees = doc.GetElementsByTagName("Employee");
			foreach (XmlElement e in employees)
			{
				StringBuilder line = new StringBuilder();
				foreach (XmlAttribute a in e.Attributes)
					line.Append(a.Value).Append('~');
				foreach (XmlNode c in e.ChildNodes)
					if (c is XmlElement && !((XmlElement)c).HasChildNodes)
						line.Append(((XmlElement)c).GetAttribute("Value")).Append('~');
				sb.AppendLine(line.ToString().TrimEnd('~'));
			}
			if (employees.Count == 0)
				File.AppendAllText(Path.Combine(outDir, logName), "Error~~No employees were found in " + Path.GetFileName(inputXml) + Environment.NewLine);
			File.WriteAllText(Path.Combine(outDir, name), sb.ToString());
			File.WriteAllText(Path.Combine(outDir, "tot.tmp"), "<Totals><Total Name=\"Total Employees\" Value=\"" + employees.Count + "\" /></Totals>");
			return name;
		}

		public byte[] ProduceMerged(string key, string company, string inputXml, string outDir, int specID, ProgressDelegate progress)
		{
			return File.ReadAllBytes(inputXml);
		}

		public byte[] ReTotal(byte[] data, string company, string key, string outDir)
		{
			return data;
		}

		/// <summary>
		/// Builds the e-file from the (edited) merged data and returns its name.
		/// </summary>
		public string Extract(byte[] data, string company, string key, string outDir, string logName, ProgressDelegate progress)
		{
			string merged = Path.Combine(outDir, "merged.xml");
			File.WriteAllBytes(merged, data);
			return ProduceMM(key, company, merged, 0, outDir, logName, progress);
		}
	}

	public partial class Utils
	{
		// The stand-in reads no keyed edit file (nothing writes one); its callers then take the
		// file as the plain XML it is.
		public static void Decrypt64(byte[] data, string key, string outFile)
		{
			throw new NotSupportedException("The legacy-engine stand-in reads no keyed file.");
		}

		public static void Decrypt64(string inFile, string key, string outFile)
		{
			throw new NotSupportedException("The legacy-engine stand-in reads no keyed file.");
		}
	}

	/// <summary>
	/// The advanced-mode editor of a merged file: the file's text, saved back and retotalled on close.
	/// </summary>
	public class Editor : Form
	{
		private readonly TextBox text = new TextBox();

		public Editor(string file, string regKey, string company, TotalDelegate total, Color back, Color alternate, Color header, Color fore)
		{
			Text = "Edit " + Path.GetFileName(file);
			text.Multiline = true;
			text.ScrollBars = ScrollBars.Both;
			text.Dock = DockStyle.Fill;
			text.BackColor = back;
			text.ForeColor = fore;
			text.Text = File.ReadAllText(file);
			Controls.Add(text);
			FormClosed += delegate
			{
				File.WriteAllText(file, text.Text);
				total(file, company, regKey);
			};
		}
	}
}

namespace SyveTix.EFileProvider.Utilities
{
	/// <summary>
	/// A rich text box with the bullet settings the instruction pages set.
	/// </summary>
	public class RichTextBoxEx : RichTextBox
	{
		public enum AdvRichTextBulletStyle { Plain }

		public enum AdvRichTextBulletType { Normal }

		public int BulletNumberStart { get; set; }
		public AdvRichTextBulletStyle BulletStyle { get; set; }
		public AdvRichTextBulletType BulletType { get; set; }
	}
}

namespace SyveTix
{
	/// <summary>
	/// One value the engine found missing or invalid in a build (a line of completelist.xml):
	/// where it is (StackString, NodeName), what is wrong and its value.
	/// </summary>
	public class CompleteItem
	{
		public string StackString;
		public string NodeName;
		public string Error;
		public string Value;
	}
}
