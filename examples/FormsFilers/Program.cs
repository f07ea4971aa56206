// Example host: the host's part of the forms filers (Syvetix.Cosmos.Filer). Each
// button takes a FormSet of this folder the way the forms program would: it builds the e-file
// with the filer's CreateEFile and hands it to EFile, or asks the filer to AutoMail the forms.
// The filers reach the stand-ins named in app.config. Start it with ./start.sh formsfilers.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Syvetix.Cosmos.Filer;

namespace FormsFilersExample
{
	public class Program
	{
		static CompanyInfo ci = new CompanyInfo("Example Manufacturing Co", "Pat Jones", "217-555-0142 x12", "pat.jones@example.com");

		[STAThread]
		public static void Main(string[] args)
		{
			Form form = new Form();
			form.Text = "Forms filers example";
			form.ClientSize = new Size(300, 208);
			AddButton(form, 0, "E-File 941 (Q1 2026)", delegate { EFile(new Filer941(), "941", new DateTime(2026, 3, 31)); });
			AddButton(form, 1, "E-File W-2 (2025)", delegate { EFile(new FilerW2(), "W2", new DateTime(2025, 12, 31)); });
			AddButton(form, 2, "Create 1099 e-file (2025)", delegate
			{
				string path = CreateEFile(new Filer1099(), "1099");
				if (path != null)
					MessageBox.Show("The 1099 e-file is " + path, "E-File Created");
			});
			AddButton(form, 4, "E-File 1099 (2025)", delegate { EFile(new Filer1099(), "1099", new DateTime(2025, 12, 31)); });
			AddButton(form, 3, "AutoMail W-2 (2025)", delegate
			{
				new FilerW2().AutoMail(new XmlTextReader(FormSet("W2")), 123456789, 2, ci);
			});
			Application.Run(form);
		}

		static void AddButton(Form form, int row, string text, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.Bounds = new Rectangle(20, 15 + row * 38, 260, 30);
			b.Click += delegate(object s, EventArgs e)
			{
				try { click(s, e); }
				catch (Exception ex) { MessageBox.Show(ex.Message, "Forms filers example"); }
			};
			form.Controls.Add(b);
		}

		static string FormSet(string type)
		{
			return Path.Combine(Application.StartupPath, "FormSet-" + type + ".xml");
		}

		static string CreateEFile(Syvetix.Cosmos.Filer.IFiler filer, string type)
		{
			using (XmlTextReader xtr = new XmlTextReader(FormSet(type)))
				return filer.CreateEFile(xtr, filer.SpecID, filer.OutputPath, null, ci);
		}

		static void EFile(Syvetix.Cosmos.Filer.IFiler filer, string type, DateTime repdate)
		{
			string path = CreateEFile(filer, type);
			if (path != null)
				filer.EFile(path, File.ReadAllBytes(FormSet(type)), ci.companyname, "123456789", repdate, ci);
		}
	}
}
