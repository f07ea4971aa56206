using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Syvetix.SyvetixCenter
{
	// The Tax Filing Center's plug-in contract: what the Center asks of an accounting package's
	// filing wizard. Each interface holds the members the Dynamics SL wizard gives under its name.

	/// <summary>Identity and start of a plug-in.</summary>
	public interface ICenterBase
	{
		string ID { get; }
		string DisplayName { get; }
		string UpdateKey { get; }
		string ExtraInformation { get; }
		/// <summary>The logon's arguments: package id, conversion flag, server, company database, user, password, company id.</summary>
		void Init(string[] args);
	}

	/// <summary>The accounting package and company the plug-in serves.</summary>
	public interface ICenterCore : ICenterBase
	{
		bool SupportsPackage(string id);
		string PackageDisplayName { get; }
		string CompanyName { get; }
		string CompanyID { get; }
		void SetRegistration(object registrationInfo);
		bool RegistrationIsForPackage(int packageid, string vendor, string packagename, string packageversion);
		void RunNewSQL(string fname, string sapassword);
		void GetUploadFiles(string year, out ArrayList files, out ArrayList filenames, ProgressBar pb);
		void GetDatabaseInformationForUpdates(out string server, out string database);
	}

	public interface ICenterCore2 : ICenterCore
	{
		int ZipCode { get; }
		void SetParentCompanyID(int parentcompanyID);
		DateTime GetFirstHireAfter(DateTime cutoff);
	}

	public interface ICenterCore3 : ICenterCore2
	{
		bool IsAbleToCombineCompanies { get; }
	}

	/// <summary>The filing wizard and its forms portion.</summary>
	public interface IFilingWizard
	{
		void ShowWizard();
		Stream GetFinalXML();
		object GetWizardState();
		object GetNextPageOfPortion(int year, string portion, string currentpage);
		string[] SupportedForms { get; }
	}

	public interface IFilingWizard2 : IFilingWizard
	{
		void ResetWizard();
	}

	public interface IFilingWizard3 : IFilingWizard2
	{
		bool SupportsPayrollViewer { get; }
		object WizardFactory { get; }
		object PayrollViewer { get; }
	}

	public interface IFilingWizard6 : IFilingWizard3
	{
		string GetSqlConnectionString();
		object GetFormCount(int year, string taxtype);
	}

	public interface IFilingWizard7 : IFilingWizard6
	{
		object GetNextPageOfPortionWithDetail(int year, string portion, string currentpage, string type, string subtype, object[] other);
		int ImportID();
	}
}
