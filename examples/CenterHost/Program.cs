// Example host of the Tax Filing Center's part. It logs on to a Dynamics SL
// company as the Center does (the logon's 7 arguments to SolEFileWizard.Init, the registration
// through SyvetixCenter's Program.GetRegistration, SetRegistration, SetParentCompanyID), then runs
// one command of the wizard's host API or of the e-file wizard's entry points and prints what came
// back. Start it with ./start.sh center [-db DATABASE] [-company ID] <command> [args].
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syvetix.Registration;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using Wizard = Syvetix.SolEFileWizard.SolEFileWizard;

namespace CenterHost
{
	public class Program
	{
		const string Usage = "usage: ./start.sh center [-db AcmeApp] [-company 0010] <command> [args]\n"
			+ "  formcount <year> W2|1099 | firsthire <date> | package <id> <vendor> <name> <version>\n"
			+ "  runsql <file> <sa password> | snapshot <year> <folder> | forms <year> W2|1099\n"
			+ "  history <build folder> | rebuild <build folder> | editfile <file> | rebuildxml <out.xml>\n"
			+ "  newbuild <out.xml> <atlas id> <begin> <end> <due date>\n"
			+ "  forms-efile <taxtype> <subtype> <date> <forms file> | generic <file>";

		[STAThread]
		public static int Main(string[] args)
		{
			string db = "AcmeApp", company = "0010";
			int at = 0;
			for (; at + 1 < args.Length && (args[at] == "-db" || args[at] == "-company"); at += 2)
				if (args[at] == "-db") db = args[at + 1]; else company = args[at + 1];
			if (at >= args.Length)
				return Fail(Usage);
			string[] a = args.Skip(at + 1).ToArray();
			// As in SyvetixCenter.exe: the wizards call services on their own threads.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			Wizard wizard = new Wizard();
			try
			{
				wizard.Init(new string[] { "SOLOMON60", "False", "127.0.0.1", db, "sa", "SaPass1", company });
				RegistrationInfo ri = Syvetix.SyvetixCenter.Program.GetRegistration(wizard.CompanyID, wizard.CompanyName);
				wizard.SetRegistration(ri);
				wizard.SetParentCompanyID(ri.ParentCompanyID);
				return Run(wizard, ri, args[at], a);
			}
			catch (Exception e)
			{
				return Fail(e is IndexOutOfRangeException || e is FormatException ? Usage : e.Message);
			}
		}

		static int Fail(string message)
		{
			Console.Error.WriteLine(message);
			return 2;
		}

		static int Run(Wizard wizard, RegistrationInfo ri, string command, string[] a)
		{
			switch (command)
			{
				case "formcount":
					Console.WriteLine(wizard.GetFormCount(int.Parse(a[0]), a[1]));
					break;
				case "firsthire":
					Console.WriteLine(wizard.GetFirstHireAfter(DateTime.Parse(a[0])).ToString("yyyy-MM-dd"));
					break;
				case "package":
					Console.WriteLine(wizard.RegistrationIsForPackage(int.Parse(a[0]), a[1], a[2], a[3]));
					break;
				case "runsql":
					wizard.RunNewSQL(a[0], a[1]);
					Console.WriteLine("RunNewSQL returned");
					break;
				case "snapshot":
					ArrayList files, names;
					wizard.GetUploadFiles(a[0], out files, out names, null);
					Directory.CreateDirectory(a[1]);
					for (int i = 0; i < files.Count; i++)
					{
						File.WriteAllBytes(Path.Combine(a[1], (string)names[i]), (byte[])files[i]);
						Console.WriteLine("{0}\t{1}", names[i], ((byte[])files[i]).Length);
					}
					break;
				case "forms":
					WizardPage first = (WizardPage)wizard.GetNextPageOfPortion(int.Parse(a[0]), a[1], "TypeYear");
					if (first == null)
						return Fail(Usage);
					Forms(wizard, int.Parse(a[0]), a[1], first);
					break;
				case "history":
					StandAloneFiler.DisplaySubmissionWizardFrom(a[0], ri);
					break;
				case "rebuild":
					StandAloneFiler.RebuildFrom(a[0], ri);
					break;
				case "editfile":
					StandAloneFiler.BuildEditFile(a[0], ri);
					break;
				case "rebuildxml":
					StandAloneFiler.ReBuildFromXML(a[0], ri);
					break;
				case "newbuild":
					// The e-filing as the Center's new build screen picks it from the catalogue.
					AtlasEFiling e = new AtlasEFiling(int.Parse(a[1]), Syvetix.GALVADOR.SubmissionType.Filing, DateTime.Parse(a[2]), DateTime.Parse(a[3]));
					StandAloneFiler newBuild = new StandAloneFiler();
					newBuild.InitForNewBuild(Path.GetFullPath(a[0]), e.AtlasID, e.SubmissionType.ToString(), e.Jurisdiction, e.Type, e.ReturnName, e.AgencyName,
						DateTime.Parse(a[4]), e.ReportingPeriodBeginDate, e.ReportingPeriodEndDate, wizard.CompanyName, ri);
					newBuild.ShowDialog();
					break;
				case "forms-efile":
					StandAloneFiler fromForms = new StandAloneFiler();
					using (Stream forms = File.OpenRead(a[3]))
						fromForms.InitFromForms(a[0], a[1], DateTime.Parse(a[2]), forms, ri);
					fromForms.ShowDialog();
					break;
				case "generic":
					StandAloneFiler generic = new StandAloneFiler();
					generic.InitForGeneric(a[0], ri);
					generic.ShowDialog();
					break;
				default:
					return Fail(Usage);
			}
			return 0;
		}

		/// <summary>
		/// The forms portion in a small host window, as the Center's forms screen shows it: each
		/// page set up and left the way WizardControl does it, Next asking for the portion's next
		/// page until there is none.
		/// </summary>
		static void Forms(Wizard wizard, int year, string portion, WizardPage first)
		{
			Form host = new Form { Text = "Forms " + year + " " + portion, ClientSize = new Size(560, 364) };
			Panel content = new Panel { Dock = DockStyle.Fill };
			Label title = new Label { Dock = DockStyle.Top, Height = 34 };
			Button next = new Button { Text = "Next", Dock = DockStyle.Bottom };
			host.Controls.Add(content);
			host.Controls.Add(title);
			host.Controls.Add(next);
			WizardPage page = null;
			Action<WizardPage> show = p =>
			{
				page = p;
				content.Controls.Clear();
				p.Dock = DockStyle.Fill;
				content.Controls.Add(p);
				p.WizSetupPage(NavigationDirection.Forward);
				p.WizPerformPageAction(NavigationDirection.Forward);
				host.Text = p.WizTitle;
				title.Text = p.WizTitle + "\n" + p.WizDescription;
				host.BeginInvoke((MethodInvoker)p.WizPerformDelayedAction);
			};
			next.Click += delegate
			{
				if (!page.WizLeavingPage(NavigationDirection.Forward))
					return;
				WizardPage following = (WizardPage)wizard.GetNextPageOfPortion(year, portion, page.Name);
				if (following != null)
					show(following);
				else
					host.Close();
			};
			host.Load += delegate { show(first); };
			Application.Run(host);
			Console.WriteLine("last page: " + page.Name);
			if (portion == "W2")
				Console.WriteLine("forms import: " + wizard.ImportID());
			else
			{
				Stream final = wizard.GetFinalXML();
				if (final != null)
					using (StreamReader xml = new StreamReader(final))
						Console.WriteLine("GetFinalXML: {0} bytes, {1}", final.Length, xml.ReadLine());
			}
		}
	}
}
