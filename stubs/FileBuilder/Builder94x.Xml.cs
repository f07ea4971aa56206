// Stand-in for the parts of Syvetix.FileBuilder that the e-file wizard's _94xCreator calls (pre-2011
// Form 940 from the payroll XML). The form data (GSF) is the payroll XML itself; the check finds
// only a file that is not XML; the e-file is that data unchanged. It builds no IRS 94x format.
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Syvetix.FileBuilder
{
	public partial class Builder94x
	{
		public static string BuildFromXML(string xml, string gsf, Type94x type, bool test)
		{
			File.Copy(xml, gsf, true);
			return gsf;
		}

		/// <summary>
		/// Checks the form data and returns the number of errors, written to log.
		/// </summary>
		public static int Checker(string subType, string gsf, string log)
		{
			try
			{
				new XmlDocument().Load(gsf);
				return 0;
			}
			catch (XmlException e)
			{
				File.WriteAllText(log, "Error~~The " + subType + " form data is not readable: " + e.Message + Environment.NewLine);
				return 1;
			}
		}

		public static string BuildFromGSF(string gsf, string outDir, Type94x type, bool test)
		{
			string built = BuildFromGSF(gsf, type, test);
			string output = Path.Combine(outDir, Path.GetFileName(built));
			if (output != built)
				File.Copy(built, output, true);
			return output;
		}
	}
}

namespace Syvetix.Forms
{
	/// <summary>
	/// The 94x form editor of advanced mode: the form data's text, saved on close.
	/// </summary>
	public class Editor94x : Form
	{
		private readonly TextBox text = new TextBox();

		public Editor94x(string subType, string xml, string gsf, bool test)
		{
			Text = "Form " + subType;
			text.Multiline = true;
			text.Dock = DockStyle.Fill;
			text.Text = File.ReadAllText(File.Exists(gsf) ? gsf : xml);
			Controls.Add(text);
			FormClosed += delegate { File.WriteAllText(gsf, text.Text); };
		}
	}
}
