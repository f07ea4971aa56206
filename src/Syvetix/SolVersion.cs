/*
 * Works out a pack number and version label for Dynamics SL from the database schema and then from
 * the product executable's file version. Each check that matches overwrites the previous pair, so
 * the last matching check wins, and if none matches the first defaults stand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace Syvetix
{
	public class SolVersion
	{
		private string packNum;
		private string version;

		public SolVersion(string connectionString)
		{
			try
			{
				packNum = "36";
				version = "5.0";
				using (SqlConnection conn = new SqlConnection(connectionString))
				{
					conn.Open();
					using (SqlCommand cmd = conn.CreateCommand())
					{
						cmd.CommandType = CommandType.Text;

						// A missing W2EmpName table lowers the defaults to 35 and 4.5.
						cmd.CommandText = "SELECT COUNT(*) FROM sysobjects WHERE name='W2EmpName'";
						int count = (int)cmd.ExecuteScalar();
						if (count == 0)
						{
							packNum = "35";
							version = "4.5";
						}

						cmd.CommandText = "SELECT COUNT(*) FROm syscolumns c JOIN sysobjects o ON o.id=c.id WHERE o.name='WrkSUTAG' AND c.name='StateTaxId' and c.length=20";
						count = (int)cmd.ExecuteScalar();
						if (count > 0)
						{
							packNum = "42";
							version = "6.0";
						}

						cmd.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'WRKSUTAD' AND COLUMN_NAME = 'EmployeeName'";
						count = (int)cmd.ExecuteScalar();
						if (count > 0)
						{
							packNum = "403";
							version = "7.0";
						}

						try
						{
							// The executable is looked for two directories above the application's
							// own folder; a major version other than 8 or 9, or a missing file,
							// keeps the schema result.
							FileInfo exeInfo = new FileInfo(Application.ExecutablePath);
							string installDir = exeInfo.Directory.Parent.Parent.FullName;
							string dynamicsExe = Path.Combine(installDir, "MSDynamicssl.exe");
							if (File.Exists(dynamicsExe))
							{
								FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(dynamicsExe);
								if (fileVersion.FileMajorPart == 8)
								{
									Debug.WriteLine("It was 8");
									packNum = "406";
									version = "2011";
								}
								else if (fileVersion.FileMajorPart == 9)
								{
									packNum = "408";
									version = "2015";
								}
							}
						}
						catch (Exception ex)
						{
							// A failure here is only logged, so the schema-based result is kept.
							Logger.WriteToLog("Error trying to check the dynamics exe for file version info...", ex);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any database failure is logged and rethrown wrapped, so no object is built.
				Logger.WriteToLog("Unable to determind Dynamics SL version.", ex);
				throw new Exception("Unable to determine the version of Dynamics SL.", ex);
			}
		}

		public string PackNum
		{
			get { return packNum; }
		}

		public string Version
		{
			get { return version; }
		}
	}
}
