using System;
using System.IO;
using System.Windows.Forms;
using Syvetix.Controls;

namespace Syvetix.SolEFileWizard
{
	// The Dynamics SL payroll extractor that the Export and W2Export pages run. It stands in
	// Syvetix.SolEFileWizard, as the pages name it unqualified and Syvetix.SolIntegration is a
	// namespace. The extraction and the out.xml export are not written yet (a later work order):
	// Extract and XMLExport say so.

	/// <summary>
	/// Reads the company's payroll from its Dynamics SL database, with the options the wizard saved.
	/// </summary>
	public class SolIntegration
	{
		private string[] connection;

		/// <summary>server, database, user, password, company id</summary>
		public void Init(string[] args)
		{
			connection = args;
		}

		public MagDataSet Extract(ProgressBar current, ProgressBar total, GPLabel status)
		{
			throw new NotImplementedException("The Dynamics SL payroll extraction is not in this build yet.");
		}
	}

	/// <summary>
	/// The extracted payroll, written out as the payroll XML (out.xml); and the extraction log.
	/// </summary>
	public class MagDataSet
	{
		public static TextWriter logwriter;

		/// <summary>Opens the extraction log, &lt;pathPrefix&gt;.log.</summary>
		public static void MakeLog(string pathPrefix)
		{
			logwriter = new StreamWriter(pathPrefix + ".log");
		}

		public static void WriteIfLogging(string line)
		{
			if (logwriter != null)
				logwriter.WriteLine(line);
		}

		public void XMLExport(string path, ProgressBar current, ProgressBar total, GPLabel status)
		{
			throw new NotImplementedException("The payroll XML export is not in this build yet.");
		}
	}
}
