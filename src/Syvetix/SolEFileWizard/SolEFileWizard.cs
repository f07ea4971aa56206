/*
 * Hosts a modal wizard form that a host filing center drives through the interfaces it implements,
 * backed by a SQL Server company database. Init must run first. It takes seven arguments, stores
 * the server, catalog, credentials and company ID, reads the company name and ZIP, and marks the
 * form initialized. Most data methods build their connection from those fields through
 * ConnectionString. InitWizard creates the wizard state and factory that ShowWizard,
 * GetNextPageOfPortion and GetWizardState depend on, and those methods build them on demand when
 * missing. Other methods apply update scripts across the server's databases and gather table dumps
 * and data-folder files for upload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Syvetix.GSUtils;
using Syvetix.Controls;


namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Summary description for SolEFileWizard.
	/// </summary>
	public class SolEFileWizard : System.Windows.Forms.Form, Syvetix.SyvetixCenter.IFilingWizard6, Syvetix.SyvetixCenter.IFilingWizard2, Syvetix.SyvetixCenter.ICenterCore3, Syvetix.SyvetixCenter.ICenterCore2, Syvetix.SyvetixCenter.ICenterCore, Syvetix.SyvetixCenter.IFilingWizard3, Syvetix.SyvetixCenter.IFilingWizard7, Syvetix.SyvetixCenter.IFilingWizard, Syvetix.SyvetixCenter.ICenterBase
	{
		//local
		#region LOCALS
		private Syvetix.WizardControl.WizardControl wControl;

		/// <summary>
		/// Set by SetRegistration. InitWizard copies it into each new state, so it only reaches a
		/// state if it is set before the wizard is built.
		/// </summary>
		private Syvetix.Registration.RegistrationInfo ri;

		/// <summary>
		/// Factory and state are replaced together by InitWizard. Several methods treat a null
		/// factory as the signal to build the wizard on demand.
		/// </summary>
		private SolWizardFactory swf;
		private SolWizardState sws;
		/// <summary>
		/// Set only by a successful Init and cleared when Init fails. ShowWizard refuses to run
		/// while it is false.
		/// </summary>
		private bool initialized = false;

		//for dialog
		private string [] initArgs;

		/// <summary>
		/// Stays -1 until SetParentCompanyID is called. While it is not positive,
		/// RegistrationIsForPackage skips the version update but still sends it along with the
		/// server version log.
		/// </summary>
		private int parentCompanyID = -1;

		/// <summary>
		/// Holds the SQL Server instance name, because ConnectionString and the master connection
		/// in RunNewSQL both use it as Data Source.
		/// </summary>
		private string dbname;
		/// <summary>
		/// Catalog name, used as Database in ConnectionString.
		/// </summary>
		private string companydb;
		private string username;
		private string password;
		private string companyid;
		/// <summary>
		/// The empty name and -1 remain when LoadMiscData finds no matching company row.
		/// </summary>
		private string companyName = string.Empty;
		private int zipCode = -1;

		private System.Windows.Forms.PictureBox topImage;
		private System.ComponentModel.Container components = null;
		#endregion LOCALS
		#region HELPERS
		//HELPERS
		public static string WebKey
		{
			get
			{
				return "WEB_SERVICE_KEY";
			}
		}

		/// <summary>
		/// Copies the year and optional formset numbers into the factory's state before asking for
		/// the page. Element 0 of other is not read. Element 1 fills FormsetToReplace and element 2
		/// fills FormsetToAppend, and a value that does not parse leaves 0 there because TryParse
		/// always assigns its out argument. Unlike GetNextPageOfPortion, this does not build the
		/// wizard, so swf must already exist.
		/// </summary>
		public object GetNextPageOfPortionWithDetail(int year, string portion, string currentpage, string type, string subtype, object[] other)
		{
			// The local sws hides the field of the same name, so the field is not updated here.
			SolWizardState sws = (SolWizardState)((Syvetix.WizardControl.WizardFactories.IWizardFactory)swf).GetState();
			sws.ReportingYear = year;

			if (other != null && other.Length > 0)
			{
				if (other.Length > 1)
				{
					int.TryParse(other[1].ToString(), out sws.FormsetToReplace);
				}

				if (other.Length > 2)
				{
					int.TryParse(other[2].ToString(), out sws.FormsetToAppend);
				}
			}

			return swf.GetNextPageOfPortion(year, portion, currentpage);
		}

		/// <summary>
		/// Fetches the factory's state into the field only when the field is null, so swf must
		/// exist at that point.
		/// </summary>
		public int ImportID()
		{
			if (this.sws == null)
			{
				this.sws = (SolWizardState)((Syvetix.WizardControl.WizardFactories.IWizardFactory)swf).GetState();
			}

			return this.sws.ImportID;
		}
		#endregion HELPERS
		#region ISEW
		#region IFW3
		public bool SupportsPayrollViewer
		{
			get{return false;}
		}

		public object WizardFactory
		{
			get{return wControl.WizardFactory;}
		}

		public object PayrollViewer
		{
			get{return null;}
		}
		#endregion IFW3
		#region IFW2
		/// <summary>
		/// Only clears the started flag on the current state. A later ShowWizard builds a new state
		/// anyway.
		/// </summary>
		public void ResetWizard()
		{
			if(sws != null)
			{
				sws.eFilerStarted = false;
			}
		}
		#endregion IFW2
		#region INTERFACE_IMPLEMENTATION

		/// <summary>
		/// InitializeComponent must run before SetupWizardControl, because the latter reads
		/// topImage.Image for the control's top image.
		/// </summary>
		public SolEFileWizard()
		{
			InitializeComponent();
			SetupWizardControl();
		}

		/// <summary>
		/// Several properties are assigned twice and the later block wins. Titles end up 12-point
		/// bold white, descriptions white, the navigation area white, and the top bar visible.
		/// </summary>
		private void SetupWizardControl()
		{
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(SolEFileWizard));

			wControl = new Syvetix.WizardControl.WizardControl();
			this.SuspendLayout();
			//
			// wControl
			//
			wControl.DefaultButtonBackColor = System.Drawing.SystemColors.Control;
			wControl.DefaultButtonTextColor = System.Drawing.Color.Black;
			wControl.DefaultContentColor = System.Drawing.Color.White;
			wControl.DefaultDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			wControl.DefaultDescriptionFontColor = System.Drawing.Color.Black;
			wControl.DefaultDisplayButtons = new Syvetix.WizardControl.WizardButton[] {
				Syvetix.WizardControl.WizardButton.Back,
				Syvetix.WizardControl.WizardButton.Next,
				Syvetix.WizardControl.WizardButton.Cancel};
			wControl.DefaultHeadingColor = System.Drawing.Color.White;
			wControl.DefaultNavigationColor = System.Drawing.SystemColors.Control;
			wControl.DefaultPageLayout = Syvetix.WizardControl.WizardPageLayout.Standard;
			wControl.DefaultPercentSplit = 0.77;
			wControl.DefaultSecondaryColor = System.Drawing.Color.Empty;
			wControl.DefaultSecondaryImage = null;
			wControl.DefaultSplitBottomColor = System.Drawing.SystemColors.Control;
			wControl.DefaultSplitFadeColor = System.Drawing.Color.Empty;
			wControl.DefaultSplitTopColor = System.Drawing.SystemColors.Control;
			wControl.DefaultThumbnail = null;
			wControl.DefaultThumbnailOrientation = Syvetix.WizardControl.Orientation.Right;
			wControl.DefaultTitleFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			wControl.DefaultTitleFontColor = System.Drawing.Color.Black;
			wControl.DefaultTitleImage = null;
			wControl.DefaultTopImage = null;
			wControl.Dock = System.Windows.Forms.DockStyle.Fill;
			wControl.HelpAvailable = true;
			wControl.HelpPath = "";
			wControl.IndentSections = false;
			wControl.Location = new System.Drawing.Point(0, 0);
			wControl.Name = "wControl";
			wControl.Size = new System.Drawing.Size(650, 386);
			wControl.TabIndex = 0;
			wControl.TopBarVisible = false;
			wControl.UseOldHelp = false;
			wControl.WizDescription = "label1";
			wControl.WizTitle = "label1";
			wControl.OnWizardQuit += new Syvetix.WizardControl.WizardFinishDelegate(wControl_OnWizardQuit);
			wControl.DefaultHeadingColor = System.Drawing.Color.White;
			wControl.DefaultNavigationColor = System.Drawing.Color.White;
			wControl.DefaultPageLayout = Syvetix.WizardControl.WizardPageLayout.Standard;
			wControl.DefaultSplitBottomColor = System.Drawing.Color.FromArgb(((System.Byte)(125)), ((System.Byte)(165)), ((System.Byte)(224)));
			wControl.DefaultSplitFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(156)), ((System.Byte)(101)));
			wControl.DefaultSplitTopColor = System.Drawing.Color.FromArgb(((System.Byte)(125)), ((System.Byte)(165)), ((System.Byte)(224)));
			wControl.DefaultContentColor = System.Drawing.Color.White;
			wControl.DefaultDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			wControl.DefaultTitleFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			wControl.DefaultTitleFontColor = System.Drawing.Color.White;
			wControl.DefaultDescriptionFontColor = System.Drawing.Color.White;
			wControl.TopBarVisible = true;
			wControl.UseOldHelp = false;
			wControl.DefaultTitleFontColor = System.Drawing.Color.White;
			wControl.DefaultTitleImage = null;
			// topImage is hidden on the form and only serves as the source of this image.
			wControl.DefaultTopImage = (System.Drawing.Image)topImage.Image;

			//
			// SolEFileWizard
			//

			Controls.Add(wControl);
			this.ResumeLayout();
		}

		/// <summary>
		/// Builds a fresh state from the fields stored by Init and SetRegistration and loads its
		/// defaults from the database. It then wraps the state and a standalone filer in a new
		/// factory that the wizard control is initialized with. Any earlier state and factory are
		/// discarded.
		/// </summary>
		private void InitWizard()
		{
			sws = new SolWizardState();
			sws.Database = dbname;
			sws.Username = username;
			sws.Password = password;
			sws.Catalog = companydb;
			sws.CompanyID = companyid;
			sws.RegistrationInfo = ri;

			sws.LoadDefaultsFromDB();

			StandAloneFiler.StandAloneFiler saf = new Syvetix.StandAloneFiler.StandAloneFiler();
			swf = new Syvetix.SolEFileWizard.SolWizardFactory(sws,saf);
			wControl.Init(swf);
			wControl.LookLikeLongHornAbout();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolEFileWizard));
			this.topImage = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.topImage)).BeginInit();
			this.SuspendLayout();
			//
			// topImage
			//
			this.topImage.Image = ((System.Drawing.Image)(resources.GetObject("topImage.Image")));
			this.topImage.Location = new System.Drawing.Point(240, 240);
			this.topImage.Name = "topImage";
			this.topImage.Size = new System.Drawing.Size(100, 50);
			this.topImage.TabIndex = 0;
			this.topImage.TabStop = false;
			this.topImage.Visible = false;
			//
			// SolEFileWizard
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(542, 386);
			this.Controls.Add(this.topImage);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SolEFileWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "E-File Wizard";
			((System.ComponentModel.ISupportInitialize)(this.topImage)).EndInit();
			this.ResumeLayout(false);
		}

		#region INDIVIDUAl FORM
		/// <summary>
		/// Returns the same string that ConnectionString builds from Init's fields.
		/// </summary>
		public string GetSqlConnectionString()
		{
			return ConnectionString;
		}
		public object GetFormCount(int year, string taxtype)
		{
			int count = 0;
			try
			{
				using(SqlConnection con = SqlUtils.GetNewConnection(ConnectionString))
				{
					// Opens the connection only when the helper did not return it already open.
					if(con.State != ConnectionState.Open)
						con.Open();
					SqlCommand cmd = new SqlCommand("",con);
					switch(taxtype)
					{
						case "W2":
						case "W-2":
                            cmd.CommandText = "select count(*) from W2Federal where CalYr = @year";
							cmd.Parameters.AddWithValue("@year",year);
							break;
						case "1099":
							cmd.CommandText = "select count(*) from gs1099";
							break;
						default:
							break;
					}
					// COUNT(*) comes back as an int, so the cast holds for the two recognised
					// types.
					count = (int)cmd.ExecuteScalar();
                    	
				}
			}
			catch(Exception e)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Error getting Fed W2 Form count",e);
			}

			return count;
		}
		#endregion INDIVIDUAl FORM
		/// <summary>
		/// Builds the wizard on first use. If that fails, the error is logged, the user is told to
		/// restart, and null is returned instead of a page.
		/// </summary>
		public object GetNextPageOfPortion(int year, string portion, string currentpage)
		{
			if(swf == null)
			{
				try
				{
					InitWizard();
				}
				catch(Exception e)
				{
					Syvetix.GSUtils.Logger.WriteToLog("Error Initializing Wizard for Forms",e);
					Syvetix.GSUtils.VisualUtils.ShowError("There was an error while initializeing the wizard.  Please restart the Tax Filing Center to try again.","Error in Wizard");
					return null;
				}
			}
			return swf.GetNextPageOfPortion(year,portion,currentpage);
		}

		/// <summary>
		/// Each call rebuilds the state and factory before showing the form modally, so no wizard
		/// progress carries over between showings. It requires a prior successful Init, and
		/// failures are logged and rethrown wrapped.
		/// </summary>
		public void ShowWizard()
		{
			if(initialized)
			{
				try
				{
					InitWizard();
					ShowDialog();
				}
				catch(Exception e)
				{
					Syvetix.GSUtils.Logger.WriteToLog(e,"There was an error trying to show the EFileWizard.");
					throw new Exception("There was an error trying to show the EFileWizard.",e);
				}
				
			}
			else
			{
				throw new Exception("You have attempted to Show the Dynamics SL Filing Wizard without properly Initializing. (Init must be called with proper arguments)");
			}
		}

		/// <summary>
		/// Opens the state's export path and hands back the underlying stream, which the caller
		/// then owns. If the file cannot be opened, the error is logged and null is returned.
		/// </summary>
		public System.IO.Stream GetFinalXML()
		{
			try
			{
				System.IO.StreamReader sr = new System.IO.StreamReader(sws.ExportXMLPath);
				return sr.BaseStream;
			}
			catch(Exception e)
			{
				Syvetix.GSUtils.Logger.WriteToLog(e,"Error reading out.xml file. ("+sws.ExportXMLPath+").");
			}
			return null;
		}

		/// <summary>
		/// Builds the wizard if needed, clears every report flag on the state, then returns the
		/// factory's state again, so callers receive a state with no report selected.
		/// </summary>
		public object GetWizardState()
		{
			if(swf == null)
			{
				InitWizard();
			}
			SolWizardState sws = (SolWizardState)((Syvetix.WizardControl.WizardFactories.IWizardFactory)swf).GetState();
			sws.Report1099 = false;
			sws.Report401k = false;
			sws.Report940 = false;
			sws.ReportQuarterly941 = false;
			sws.ReportFedW2 = false;
			sws.ReportYearlyLocalW2 = false;
			sws.ReportNewHire = false;
			sws.ReportQuarterlyLocalW2 = false;
			sws.ReportSSNV = false;
			sws.ReportStateW2 = false;
			sws.ReportSUTA = false;

			return ((Syvetix.WizardControl.WizardFactories.IWizardFactory)swf).GetState();
		}

		/// <summary>
		/// Expects exactly seven arguments in this order: ID, a boolean conversion flag, server,
		/// catalog, user, password, company ID. Any failure, such as a non-boolean flag, a wrong ID
		/// or a failed company lookup, sets initialized to false and is rethrown wrapped.
		/// </summary>
		public void Init(string[] args)
		{
			if(args.Length!=7)//in case we ever get changed people wil have to recompile
			{
				throw new ArgumentException("Invalid number of arguments.  Expecting 7, however, "+args.Length.ToString()+" was sent.");
			}
			try
			{
				string EncryptedVars = "";
				// A copy is used so that blanking the password slot for the log leaves args
				// unchanged, since element 5 is still read below.
				string[] logArgs = (string[])args.Clone();
				logArgs[5] = string.Empty;
				string temp = string.Join(",",logArgs);

				// Each character of the joined string is XORed with its position before logging.
				// For example, the character at index 3 is written as its code XOR 3, while index
				// 0 stays unchanged.
				for (int i=0; i < temp.Length; i++)
				{ 
					char ch = temp[i];
					EncryptedVars = EncryptedVars + 
						((char) (ch ^ i));
				}

				Logger.WriteToLog("We were initialized with "+args.Length+" arguments.\nEncrypted Argument String: "+EncryptedVars);

				string id = args[0];
				bool conversion = bool.Parse(args[1]);
				this.dbname = args[2];
				this.companydb = args[3];
				this.username = args[4];
				this.password = args[5];
				this.companyid = args[6].Trim();

				// StartsWith accepts the bare ID as well as any longer ID that begins with it.
				if(!id.StartsWith("SOLOMON"))
				{
					throw new Exception("ID Mismatch. Expecting 'SOLOMON', but received '"+id+"'.");
				}
				// Runs after the fields are set because it queries through ConnectionString, and
				// initialized becomes true only once it succeeds.
				LoadMiscData();
				initialized = true;
			}
			catch(Exception e)
			{
				initialized = false;
				Logger.WriteToLog(e,"There was an error during init.");
				throw new Exception("There was an error during Initialization of the EFile Wizard.  Check your initialization parameters.",e);
			}
		}

		public string DisplayName
		{
			get{return "Dynamics SL Filing Wizard";}
		}

		public void SetRegistration(object ri)
		{
			this.ri = (Syvetix.Registration.RegistrationInfo)ri;
		}

		public string UpdateKey
		{
			get{return "Solomon";}
		}

		public string ID
		{
			get { return "SOLOMON"; }
		}
		/// <summary>
		/// Exact, case-sensitive match against two package IDs; the bare ID is not among them.
		/// </summary>
		public bool SupportsPackage(string ID)
		{
			return (ID == "SOLOMON55" || ID == "SOLOMON60");
		}

		public string CompanyName
		{
			get{return companyName;}
		}

		public string CompanyID
		{
			get{return companyid;}
		}

		public int ZipCode
		{
			get{return zipCode;}
		}
		
		/// <summary>
		/// A new array is built on each read, so callers may change it freely.
		/// </summary>
		public string[] SupportedForms
		{
			get
			{
				string [] sf = new string[2];
				sf[0] = "W2";
				sf[1] = "1099";

				return sf;
			}
		}

		public string PackageDisplayName
		{
			get{return "Microsoft Dynamics SL";}
		}
		/// <summary>
		/// Applies a script file of update batches to each database on the server whose schema
		/// qualifies, connecting to master as sa with the given password. A missing file shows an
		/// error and returns before connecting. Connection or listing errors are logged and
		/// reported to the user as a connection problem.
		/// </summary>
		public void RunNewSQL(string fname, string sapassword)
		{
			string MasterConnectStr;
			SqlConnection con;
			SqlCommand cmd;

			DataTable dtDBs;
			string query;
			SqlDataAdapter da;


			if(!System.IO.File.Exists(fname))
			{
				VisualUtils.ShowError("Error locating SQL file containting database updates.  Please uninstall and re-install the Tax Filing Center and try again.  If the problem persists, please contact Syvetix Support.","Error applying updates");
				return;
			}

			// Each line starting with GO closes the batch collected so far and is itself dropped,
			// so text after the last GO line never becomes a batch. Example: lines A, B, GO, C, GO
			// yield the batches "A\nB\n" and "C\n".
			ArrayList lines = new System.Collections.ArrayList();

			using(System.IO.StreamReader sr = new System.IO.StreamReader(fname))
			{
				string line;
				string newStr = string.Empty;
				while((line = sr.ReadLine())!= null)
				{
					if(line.StartsWith("GO"))
					{
						lines.Add(newStr);
						newStr = string.Empty;
					}
					else
					{
						newStr+=line+"\n";
					}
					

					
				}
			}
			try// to create a connection
			{
				MasterConnectStr="Data Source="+this.dbname+";Integrated Security=no;Initial Catalog=master;User Id=sa;Password="+sapassword+";";
				
				using(con = SqlUtils.GetNewConnection(MasterConnectStr))
				{
					using(cmd = new SqlCommand())
					{
						query = "SELECT name FROM master.dbo.sysdatabases";

						dtDBs = new DataTable();
						using(da = new SqlDataAdapter(query,con))
						{
							da.Fill(dtDBs);
						}

						cmd.Connection = con;
						cmd.CommandType = CommandType.Text;

						// Databases are visited in the order returned. When switching to one
						// fails, the error is logged and the user decides whether to go on;
						// answering No stops the whole loop.
						foreach(DataRow row in dtDBs.Rows)
						{
							try
							{
								con.ChangeDatabase(row[0].ToString());
							}
							catch(Exception e)
							{
								Logger.WriteToLog("Error applying SQL updates on db "+row[0].ToString()+".",e);
								if(MessageBox.Show("There was an error applying the SQL scripts to the database named "+row[0].ToString()
									+". Would you like to continue applying the scripts to any other Dynamics SL databases?","Error apply SQL scripts."
									,MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation) == DialogResult.No)
								{
									break;
								}
								continue;
							}
							// Scripts run only where the Account table has a RatioGrp column,
							// meaning the count is exactly 1. Other databases are skipped without
							// notice.
							cmd.CommandText = "SELECT COUNT(*) FROM sysobjects so JOIN syscolumns sc ON so.id=sc.id "
								+"WHERE so.name='Account' AND sc.name='RatioGrp'";
								
							int updtrygrp = (int)cmd.ExecuteScalar();
							if(updtrygrp == 1)
							{
								// RunSQL stops at the first failing batch, so a database may keep
								// only the batches before it. The user again chooses whether to
								// continue.
								if(!RunSQL(con, lines))
								{
									DialogResult dr = MessageBox.Show("There was an error applying the SQL scripts to the database named "+con.Database+
										".  Would you like to continue applying the scripts to any other Dynamics SL databases?","Error apply SQL scripts."
										,MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
									if(dr == DialogResult.No)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Logger.WriteToLog("Error applying SQL",e);
				e.ToString();

				MessageBox.Show("There was an unexpected error connecting to the SQL server.  Please ensure your password is correct and try again."
					,"Connection Error");
			}
		}
		/// <summary>
		/// Lists the ID, server, catalog, user and company ID; the password field is not included.
		/// </summary>
		public string ExtraInformation
		{
			get
			{
				return "id="+ID
					+"\r\ndbname="+dbname
					+"\r\ncompanydb="+companydb
					+"\r\nusername="+username
					+"\r\ncompanyid="+companyid;

			}
		}
		/// <summary>
		/// Returns the earliest employee start date strictly after cutoff, or DateTime.MinValue
		/// when no row matches and ExecuteScalar returns null.
		/// </summary>
		public DateTime GetFirstHireAfter(DateTime cutoff)
		{
			{
				string sql = "SELECT TOP 1 strtdate FROM employee WHERE strtdate > @date ORDER BY strtdate";
				using(SqlConnection conn = SqlUtils.GetNewConnection(ConnectionString))
				{
					using(SqlCommand cmd = new SqlCommand())
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = sql;
						cmd.Parameters.AddWithValue("@date",cutoff);

						object o = cmd.ExecuteScalar();
						if(o == null)
						{
							return DateTime.MinValue;
						}

						return (DateTime)o;
					}
				}
			}
		}

		/// <summary>
		/// Asks the web service for the package IDs in the group and reports whether packageid is
		/// among them. When it is, and the database version differs from packageversion, the
		/// service is updated only if a positive parent company ID was set. The SQL Server version
		/// string is then logged to the service whether or not the package matched.
		/// </summary>
		public bool RegistrationIsForPackage(int packageid, string vendor,string packagename, string packageversion)
		{
			bool validforthis = false;

			TalveNix.PeldaRelSpace.PeldaRelSoapClient gss = new TalveNix.PeldaRelSpace.PeldaRelSoapClient();

			int [] ids = gss.GetAllAccountingPackagesByGroupingName("WEB_SERVICE_KEY","Solomon");
			foreach(int i in ids)
			{
				if(packageid == i)
				{
					validforthis=true;
					break;
				}
			}

			if(validforthis)
			{
				SolVersion solVersion = new SolVersion(ConnectionString);
				string version = solVersion.Version;
				if(version != packageversion)
				{
					if(parentCompanyID>0)
					{
						gss.UpdateCompanyAccountingPackage("WEB_SERVICE_KEY",parentCompanyID,version,"Solomon");
					}
				}
			}
			using(SqlConnection con = new SqlConnection(ConnectionString))
			{
				try
				{
					con.Open();
					SqlCommand cmd = new SqlCommand("SELECT @@VERSION",con);
					String ServerVersion = (string)cmd.ExecuteScalar();
					gss.LogSqlServerVersion("WEB_SERVICE_KEY",parentCompanyID,ServerVersion);
				}
				finally
				{
					//close connection
					if(con!=null)
						con.Close();
				}
			}
			return validforthis;
		}

		/// <summary>
		/// Fills two parallel lists, where files[i] holds compressed bytes and filenames[i] holds
		/// its name. Each table from GetTablesToUpload is dumped first. A failing table is logged
		/// and skipped, and since the bytes are added just before the name, both lists stay
		/// aligned. Matching files from the company's data subfolders are then appended.
		/// </summary>
		public void GetUploadFiles(string year, out System.Collections.ArrayList files, out System.Collections.ArrayList filenames, ProgressBar pb)
		{
			files = new ArrayList();
			filenames = new ArrayList();


			// A throwaway bar lets the method run without a visible one.
			if(pb==null)
				pb=new ProgressBar();
			// Maximum starts at 30, and the check runs before each increment. The 29th table sees
			// Value 28 and raises Maximum to 40, so the 36 tables end at Value 36. Increment runs
			// even for a table that failed.
			pb.Maximum=30;
			pb.Value=0;

			try
			{
				
				ArrayList headers = GetTablesToUpload();

				foreach(string str in headers)
				{
					try
					{
						// These five tables are limited to the requested calendar year, e.g. year
						// "7" gives WHERE CalYr=7. For a non-numeric year, int.Parse throws and
						// the per-table catch skips that table.
						if(str == "Deduction" ||
							str == "W2StateLocal" ||
							str == "EarnDed" ||
							str == "PRTran"	||
							str == "PRDoc")
						{
							string whereclause = "WHERE CalYr="+int.Parse(year);
							files.Add(GetCompressedFile(str,whereclause,this.ConnectionString,pb));
						}
						else
						{
							files.Add(GetCompressedFile(str,string.Empty,this.ConnectionString,pb));
						}
						filenames.Add(str+".dat");

						if(pb.Value == pb.Maximum-2)
						{
							pb.Maximum = pb.Maximum+10;
						}
					}
					catch(Exception ex)
					{
						Logger.WriteToLog(ex,"Unable to upload the table "+str);
					}
					pb.Increment(1);
				}
			}
			catch(Exception e)
			{
				throw new Exception("Error while collecting information to send to Syvetix.",e);
			}

            #region XML AND SQL FILES

			// Extensions are compared after ToLower, so upper-case extensions match too.
			ArrayList list = new ArrayList();
			list.Add(".log");
			list.Add(".dat");
			list.Add(".xml");
			list.Add(".sql");

			try
			{
				// Only files directly inside each immediate subfolder are read, not files in the
				// company folder itself or deeper. Each is named subfolder.file, so x.xml in
				// folder A becomes A.x.xml.
				string companyFolder = GSUtils.GeneralProperties.GSCDataDirectory+"\\"+CompanyID;
				if(System.IO.Directory.Exists(companyFolder))
				{
					string [] subs = System.IO.Directory.GetDirectories(companyFolder);
					foreach(string sub in subs)
					{
						string [] filess = System.IO.Directory.GetFiles(sub);
						foreach(string f in filess)
						{
							if(list.Contains(System.IO.Path.GetExtension(f).ToLower()))
							{
								// A file that cannot be opened or read is skipped without logging.
								try
								{
									System.IO.FileStream sr  = new System.IO.FileStream(f,System.IO.FileMode.Open);
									byte [] fileContents = new byte[sr.Length];
									sr.Read(fileContents,0,fileContents.Length);
									sr.Close();
									files.Add(SyveTix.Utils.CompressToBytes(fileContents));
									filenames.Add(System.IO.Path.GetFileName(sub)+"."+System.IO.Path.GetFileName(f));
								}
								catch(Exception ee)
								{
									ee.ToString();
								}
							}
						}
					}
				}

			}
			catch(Exception e)
			{
				Logger.WriteToLog("Error getting xml and sql files.",e);
			}

            #endregion XML AND SQL FILES
		}
		#endregion INTERFACE_IMPLEMENTATION
		#endregion ISEW


		/// <summary>
		/// Reads the company name and ZIP for the stored company ID from the first matching row.
		/// Any error is wrapped and rethrown, which makes Init fail.
		/// </summary>
		private void LoadMiscData()
		{
			string sql = "SELECT CpnyName, Zip FROM vs_company WHERE CpnyID=@cpnyid";

			using(SqlConnection conn = SqlUtils.GetNewConnection(ConnectionString))
			{
				try
				{
					using(SqlCommand cmd = new SqlCommand())
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = sql;
						cmd.Parameters.AddWithValue("@cpnyid",this.CompanyID);

						using(GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
						{
							if(r.Read())
							{
								companyName = r.GetString("CpnyName");
								zipCode = r.GetInt("Zip");
							}
						}
					}
				}
				catch(Exception e)
				{
					throw new Exception("Unable to retrieve company name.",e);
				}
			}
		}


		private string CleanZip(string zip)
		{
			return zip.Substring(0,5);
		}

		/// <summary>
		/// Rebuilt from the current fields on each read, so it reflects Init's values; before Init,
		/// the null fields format as empty text. Connections wait up to 300 seconds.
		/// </summary>
		private string ConnectionString
		{
			get
			{
				string connect = "Data Source={0};Integrated Security=no;" +
					"Connection Timeout=300;Database={1};" +
					"User Id={2};Password={3};";
				connect = String.Format(connect,this.dbname,this.companydb,this.username,this.password);
				return connect;
			}
		}

		private void SetupColors()
		{
			wControl.DefaultSplitTopColor = GPUtils.borderColor;
			wControl.DefaultSplitBottomColor = GPUtils.borderColor;
			wControl.DefaultNavigationColor = GPUtils.backColor;
			wControl.DefaultContentColor = GPUtils.backColor;
		}

		///These are SOL specific methods
		#region SOL SPECIFIC
		private bool RunSQL(SqlConnection con, ArrayList sqltorun)
		{
			// Runs each batch in order on the connection as passed in, opening it first if closed.
			// The first exception is logged and ends the run with false, and batches already
			// executed are not undone here.
			try
			{
				using(SqlCommand cmd = new SqlCommand()) 
				{
					cmd.Connection = con;
					cmd.CommandType = CommandType.Text;
					if(con.State != ConnectionState.Open)
						con.Open();
					foreach(string line in sqltorun)
					{
						cmd.CommandText = line;
						cmd.ExecuteNonQuery();
					}
				}
			}
			catch(Exception e)
			{
				Logger.WriteToLog("Error executing single SQL line.",e);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// A fixed list of 36 table names, dumped in this order by GetUploadFiles, where each file
		/// is named after its table plus .dat.
		/// </summary>
		private ArrayList GetTablesToUpload()
		{
			ArrayList files = new ArrayList();
			files.Add("gs401kMap");
			files.Add("gsHoursWorked");
			files.Add("gsLocalIDs");
			files.Add("gsLocalMap");
			files.Add("gsOptions");
			files.Add("gsOtherInfo");
			files.Add("gsOtherInfoTemp");
			files.Add("gsSpecialInfo");
			files.Add("gsSutaInfo");
			files.Add("gsSutaTips");
			files.Add("gsSutaTotals");
			files.Add("gs1099");
			files.Add("gsVendorClassMap");
			files.Add("gs1099DefaultBoxMap");
			files.Add("gsTypeBoxMap");
			files.Add("gsCombine");
			files.Add("GLSetup");
			files.Add("WrkSUTAD");
			files.Add("WrkSUTAG");
			files.Add("Wrk941R");
			files.Add("vs_access");
			files.Add("vs_userrec");
			files.Add("EarnType");
			files.Add("W2EmpName");
			files.Add("W2StateLocal");
			files.Add("W2Federal");
			files.Add("Employee");
			files.Add("EarnDed");
			files.Add("Deduction");
			files.Add("AP_Balances");
			files.Add("Vendor");
			files.Add("PRTran");
			files.Add("PRDoc");
			files.Add("WorkLoc");
			files.Add("PayGroup");
			files.Add("gslmapping");
			return files;
		}

		/// <summary>
		/// Dumps a table as tab-separated text: one header line of column names, then one line per
		/// row using each value's ToString, which renders DBNull as empty. The text is compressed
		/// and returned. whereclause follows the table name, so an empty one selects all rows.
		/// Commands are given 120 seconds.
		/// </summary>
		private byte [] GetCompressedFile(string table, string whereclause, string connectstring, ProgressBar prog)
		{
			if(prog==null)
				prog=new ProgressBar();

			string sql = "SELECT * FROM "+table+" "+whereclause;

 
			using(SqlConnection conn = SqlUtils.GetNewConnection(connectstring))
			{
				SqlCommand cmd = new SqlCommand(sql,conn);
				cmd.CommandTimeout=120;
				using(SqlDataReader r = cmd.ExecuteReader())
				{

            

					System.IO.MemoryStream ms = new System.IO.MemoryStream();
					System.IO.StreamWriter sw = new System.IO.StreamWriter(ms);


					for(int i=0;i<r.FieldCount;i++)
					{
						sw.Write(r.GetName(i));
						if(i<r.FieldCount-1)
							sw.Write("\t");
					}
					sw.WriteLine();

					while(r.Read())
					{
						for(int i=0;i<r.FieldCount;i++)
						{
							sw.Write(r.GetValue(i).ToString());
							if(i<r.FieldCount-1)
								sw.Write("\t");
						}
						sw.WriteLine();
					}
					r.Close();

					// Closing the writer flushes its buffered text into the memory stream, and
					// ToArray still works after the stream is closed.
					sw.Close();
					byte [] compressed = SyveTix.Utils.CompressToBytes(ms.ToArray());
					ms.Close();

					return compressed;
				}
			}
		}
		#endregion SOL SPECIFIC

		/// <summary>
		/// Any way of leaving the wizard closes the form, which ends ShowDialog.
		/// </summary>
		private void wControl_OnWizardQuit(object sender, Syvetix.WizardControl.WizardButton lastbutton)
		{
			this.Close();
		}

		/// <summary>
		/// Must be called before RegistrationIsForPackage for the version update to be sent.
		/// </summary>
		public void SetParentCompanyID(int parentcompanyID)
		{
			this.parentCompanyID = parentcompanyID;
		}

		/// <summary>
		/// Returns the server and catalog fields stored by Init.
		/// </summary>
		public void GetDatabaseInformationForUpdates(out string server, out string database)
		{
			server=this.dbname;
			database=this.companydb;
		}

		public bool IsAbleToCombineCompanies
		{
			get{return false;}
		}
	}
}
