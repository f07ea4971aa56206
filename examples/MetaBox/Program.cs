// Example host: the host's part of showing an on-screen form in MetaBox. It loads
// the form EX-1 (its metafile from the MagNET stand-in, its boxes from EX-1.xml), shows the
// recalculated total after each change, and prints the form to the file named in the print
// settings. Start it with ./start.sh metabox.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Syvetix.Cosmos;

namespace MetaBoxExample
{
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Form form = new Form();
			form.Text = "MetaBox example - Form EX-1";
			form.Size = new Size(900, 760);
			MetaBox mb = new MetaBox();
			mb.Dock = DockStyle.Fill;
			Label status = new Label();
			status.Dock = DockStyle.Bottom;
			Button print = new Button();
			print.Text = "Print";
			print.Dock = DockStyle.Top;
			form.Controls.Add(mb);
			form.Controls.Add(print);
			form.Controls.Add(status);

			mb.OnBoxChange += delegate(IFormBox box, string oldval, string newval, string formid) { status.Text = box.Name + ": " + oldval + " -> " + newval; };
			mb.AfterRecalculate += delegate { status.Text += "   (recalculated)"; };
			form.Load += delegate
			{
				mb.LoadMeta("EX-1.emf", 100);
				ArrayList common = new ArrayList(), boxes = new ArrayList();
				using (XmlTextReader xtr = new XmlTextReader(Path.Combine(Application.StartupPath, "EX-1.xml")))
					while (xtr.Read())
						if (xtr.NodeType == XmlNodeType.Element && xtr.Name != "FormBoxes")
							(xtr.Name == "CommonFormBox" ? common : boxes).Add(new BoxInfo(xtr));
				mb.AddBoxInfos((BoxInfo[])common.ToArray(typeof(BoxInfo)), (BoxInfo[])boxes.ToArray(typeof(BoxInfo)));
			};
			print.Click += delegate
			{
				PrintDialog pd = new PrintDialog();
				pd.Document = new PrintDocument();
				pd.Document.PrinterSettings.PrintToFile = true;
				pd.Document.PrinterSettings.PrintFileName = Path.Combine(Application.StartupPath, "EX-1.ps");
				mb.PrintMPB(pd, true, true);
				status.Text = "Printed to " + pd.Document.PrinterSettings.PrintFileName;
			};
			Application.Run(form);
		}
	}
}
