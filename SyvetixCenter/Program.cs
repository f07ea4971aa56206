using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Syvetix.Registration;
using Syvetix.Registration.ServiceStackUtils.Clients;

namespace Syvetix.SyvetixCenter
{
	/// <summary>
	/// The Tax Filing Center's start: the logon's arguments (package id, conversion flag, server,
	/// company database, user, password, company id) go to the Dynamics SL filing wizard, which
	/// gets the company's registration from the registration service and shows itself.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			// The logon runs the Center in a domain of its own (AppDomain.ExecuteAssembly), which
			// does not read the Center's settings; the Center then runs again in a domain that does.
			string exe = typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
			if (AppDomain.CurrentDomain.SetupInformation.ConfigurationFile != exe + ".config" && File.Exists(exe + ".config"))
			{
				AppDomainSetup setup = new AppDomainSetup();
				setup.ApplicationBase = Path.GetDirectoryName(exe);
				setup.ConfigurationFile = exe + ".config";
				AppDomain.CreateDomain("SyvetixCenter", null, setup).ExecuteAssembly(exe, args);
				return;
			}
			Application.EnableVisualStyles();
			// Under Mono a WCF call made on a thread with the WinForms synchronization context now
			// and then waits for its reply until it times out; the wizards call services on theirs.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			SolEFileWizard.SolEFileWizard wizard = new SolEFileWizard.SolEFileWizard();
			if (args.Length == 0 || !wizard.SupportsPackage(args[0]))
			{
				MessageBox.Show("The Tax Filing Center is started by the Dynamics SL logon (GSSOLLI.exe).", wizard.DisplayName);
				return;
			}
			wizard.Init(args);
			RegistrationInfo ri = GetRegistration(wizard.CompanyID, wizard.CompanyName);
			wizard.SetRegistration(ri);
			wizard.SetParentCompanyID(ri.ParentCompanyID);
			wizard.ShowWizard();
		}

		/// <summary>
		/// The registration of the company, asked of the registration service with the Center's
		/// registration key (the RegistrationKey setting).
		/// </summary>
		public static RegistrationInfo GetRegistration(string companyID, string companyName)
		{
			RegistrationServiceClient client = new RegistrationServiceClient(ConfigurationManager.AppSettings["RegistrationKey"]);
			return client.Post(new CompanyRegistrationRequest { TheirID = companyID, TheirCompanyName = companyName });
		}
	}
}
