/*
 * Runs the installer's wizard form: a license page, a page that finds SL installations, a
 * file-copy page, and a SQL page with credential and script sub-steps. Each page is a panel at the
 * same spot, and each "slide" method brings one panel to the front and sets the title and buttons.
 * The chosen list item's Component tag supplies destpath, which becomes GSCCorePath for the copy
 * step and the credential file. All SQL work reads the server, user and password straight from the
 * credential controls, so it depends on ValidateAdminCredentials having passed. The public
 * finished flag turns true only when the SQL page completes or is skipped.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Data.SqlClient;

namespace Syvetix.SyvetixCenter
{

	/// <summary>
	/// Summary description for MainCustom.
	/// </summary>
	public class MainCustom : Form
	{
		private Container components;
		private Label labtitle;
		private Splitter splittop;
		private Label label1;
		private Button bAddPack;
		private Button bNext;
		private Button bBack;
		private Button bQuit;
		private Panel pantop;
		private Panel pancopy;
		private Button b2Quit;
		private Button b2Back;
		private Label lab2Directions;
		private ListView listinstances;
		private ColumnHeader columnName;
		private ColumnHeader columnVersion;
		private ColumnHeader columnPath;
		private Panel pansql;
		private Label label2;
		private Button b3Quit;
		private Button b3Back;
		private Button b2Next;
		private Button b3Finish;
		private ProgressBar sqlprog;
		private Panel paneula;
		private RadioButton agree;
		private RadioButton disagree;
		private Button b1quit;
		private Button b1back;
		private Button b1next;
		private RichTextBox eulatext;
		private Button b3Skip;
		private Panel pansol;
		/// <summary>
		/// The Install Files folder under the staging directory, built the same way in the
		/// constructor and in button1_Click.
		/// </summary>
		private string SLAppDirectoryFilesToInstallLocation;
		private GroupBox gbCredSlide;
		private TextBox txtUserID;
		private Label label8;
		private TextBox txtPassword;
		private Label label6;
		private Label label7;
		private ComboBox cboxServers;
		private Label label9;
		private GroupBox gbSqlSlide;
		private Label label5;
		private Label label4;
		//The temporary install location for all the files for the syvetix center.
		private string tempFilesToInstallLocation;
		/// <summary>
		/// Page marker for the SL list page. SolSlide sets it to 0, and button1_Click acts only
		/// while it is 0.
		/// </summary>
		private int step; 

		#region interopstuff

		/// <summary>
		/// Maps a local drive name such as "Z:" to the remote name it is connected to, writing that
		/// name into the StringBuilder. length is the buffer size in characters, and a return value
		/// of 0 means success.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("mpr.dll", EntryPoint = "WNetGetConnection", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		public static extern int WNetGetConnection([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] 
													string localName, 
													[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] 
													System.Text.StringBuilder remoteName, 
													ref int length);

		#endregion

		/// <summary>
		/// Set to false by the constructor and back to true only by b3Next_Click finishing the SQL
		/// page or by b3Skip_Click. Every Quit button closes the form with it still false.
		/// </summary>
		public bool finished = true;
		/// <summary>
		/// Names of the databases that contain a routine called UserAccessRights. SetSysDBsList
		/// fills it once, and CreateGSAccessSql walks it.
		/// </summary>
		System.Collections.ArrayList sysdbs = new System.Collections.ArrayList();

		/// <summary>
		/// The argument is the staging folder that holds the files to be installed. The SL
		/// destination is not known until the user picks a list item.
		/// </summary>
		public MainCustom(string filesHoldingDir_SyvetixSoftwareIsChild)
		{
			InitializeComponent();

			finished = false;
			tempFilesToInstallLocation = filesHoldingDir_SyvetixSoftwareIsChild;
			SLAppDirectoryFilesToInstallLocation = System.IO.Path.Combine(filesHoldingDir_SyvetixSoftwareIsChild, @"Syvetix Software\Syvetix Center\Install Files");

			Syvetix.GSUtils.Logger.WriteToLog("MainCustom initialized...installdir: " + "\r\n Will proceed trying to find the SL install and then copying all of those files into the proper location underneath it." + filesHoldingDir_SyvetixSoftwareIsChild ?? "NULL");
		}
		/// <summary>
		/// Releases the designer container's components before the base form tears down the
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainCustom));
			this.pansol = new System.Windows.Forms.Panel();
			this.listinstances = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnVersion = new System.Windows.Forms.ColumnHeader();
			this.columnPath = new System.Windows.Forms.ColumnHeader();
			this.bQuit = new System.Windows.Forms.Button();
			this.bBack = new System.Windows.Forms.Button();
			this.bNext = new System.Windows.Forms.Button();
			this.bAddPack = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pantop = new System.Windows.Forms.Panel();
			this.labtitle = new System.Windows.Forms.Label();
			this.splittop = new System.Windows.Forms.Splitter();
			this.pancopy = new System.Windows.Forms.Panel();
			this.b2Quit = new System.Windows.Forms.Button();
			this.b2Back = new System.Windows.Forms.Button();
			this.b2Next = new System.Windows.Forms.Button();
			this.lab2Directions = new System.Windows.Forms.Label();
			this.pansql = new System.Windows.Forms.Panel();
			this.b3Skip = new System.Windows.Forms.Button();
			this.b3Quit = new System.Windows.Forms.Button();
			this.b3Back = new System.Windows.Forms.Button();
			this.b3Finish = new System.Windows.Forms.Button();
			this.gbCredSlide = new System.Windows.Forms.GroupBox();
			this.txtUserID = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.cboxServers = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.gbSqlSlide = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.sqlprog = new System.Windows.Forms.ProgressBar();
			this.label2 = new System.Windows.Forms.Label();
			this.paneula = new System.Windows.Forms.Panel();
			this.b1quit = new System.Windows.Forms.Button();
			this.b1back = new System.Windows.Forms.Button();
			this.b1next = new System.Windows.Forms.Button();
			this.disagree = new System.Windows.Forms.RadioButton();
			this.agree = new System.Windows.Forms.RadioButton();
			this.eulatext = new System.Windows.Forms.RichTextBox();
			this.pansol.SuspendLayout();
			this.pantop.SuspendLayout();
			this.pancopy.SuspendLayout();
			this.pansql.SuspendLayout();
			this.gbCredSlide.SuspendLayout();
			this.gbSqlSlide.SuspendLayout();
			this.paneula.SuspendLayout();
			this.SuspendLayout();
			// 
			// pansol
			// 
			this.pansol.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pansol.Controls.Add(this.listinstances);
			this.pansol.Controls.Add(this.bQuit);
			this.pansol.Controls.Add(this.bBack);
			this.pansol.Controls.Add(this.bNext);
			this.pansol.Controls.Add(this.bAddPack);
			this.pansol.Controls.Add(this.label1);
			this.pansol.Location = new System.Drawing.Point(0, 56);
			this.pansol.Name = "pansol";
			this.pansol.Size = new System.Drawing.Size(512, 240);
			this.pansol.TabIndex = 0;
			// 
			// listinstances
			// 
			this.listinstances.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnName,
																							 this.columnVersion,
																							 this.columnPath});
			this.listinstances.ForeColor = System.Drawing.Color.Black;
			this.listinstances.FullRowSelect = true;
			this.listinstances.HideSelection = false;
			this.listinstances.Location = new System.Drawing.Point(8, 40);
			this.listinstances.Name = "listinstances";
			this.listinstances.Size = new System.Drawing.Size(472, 96);
			this.listinstances.TabIndex = 6;
			this.listinstances.UseCompatibleStateImageBehavior = false;
			this.listinstances.View = System.Windows.Forms.View.Details;
			// 
			// columnName
			// 
			this.columnName.Text = "Name";
			this.columnName.Width = 112;
			// 
			// columnVersion
			// 
			this.columnVersion.Text = "Version";
			this.columnVersion.Width = 54;
			// 
			// columnPath
			// 
			this.columnPath.Text = "Path";
			this.columnPath.Width = 301;
			// 
			// bQuit
			// 
			this.bQuit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bQuit.Location = new System.Drawing.Point(232, 208);
			this.bQuit.Name = "bQuit";
			this.bQuit.Size = new System.Drawing.Size(75, 23);
			this.bQuit.TabIndex = 5;
			this.bQuit.Text = "Quit";
			this.bQuit.Click += new System.EventHandler(this.bQuit_Click);
			// 
			// bBack
			// 
			this.bBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bBack.Location = new System.Drawing.Point(336, 208);
			this.bBack.Name = "bBack";
			this.bBack.Size = new System.Drawing.Size(75, 23);
			this.bBack.TabIndex = 4;
			this.bBack.Text = "Back";
			this.bBack.Click += new System.EventHandler(this.bBack_Click);
			// 
			// bNext
			// 
			this.bNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bNext.Location = new System.Drawing.Point(416, 208);
			this.bNext.Name = "bNext";
			this.bNext.Size = new System.Drawing.Size(75, 23);
			this.bNext.TabIndex = 3;
			this.bNext.Text = "Next";
			this.bNext.Click += new System.EventHandler(this.button1_Click);
			// 
			// bAddPack
			// 
			this.bAddPack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bAddPack.Location = new System.Drawing.Point(408, 152);
			this.bAddPack.Name = "bAddPack";
			this.bAddPack.Size = new System.Drawing.Size(75, 23);
			this.bAddPack.TabIndex = 2;
			this.bAddPack.Text = "Add Package";
			this.bAddPack.Click += new System.EventHandler(this.bAddPack_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "The following accounting packages were found on your computer.  Choose a package" +
				" to use with the Syvetix Filing and Payment center and press \'Next\' to cont" +
				"inue.";
			// 
			// pantop
			// 
			this.pantop.BackColor = System.Drawing.Color.White;
			this.pantop.Controls.Add(this.labtitle);
			this.pantop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pantop.Location = new System.Drawing.Point(0, 0);
			this.pantop.Name = "pantop";
			this.pantop.Size = new System.Drawing.Size(504, 56);
			this.pantop.TabIndex = 1;
			// 
			// labtitle
			// 
			this.labtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.labtitle.Location = new System.Drawing.Point(8, 16);
			this.labtitle.Name = "labtitle";
			this.labtitle.Size = new System.Drawing.Size(288, 23);
			this.labtitle.TabIndex = 0;
			this.labtitle.Text = "Choose Accounting Package";
			// 
			// splittop
			// 
			this.splittop.BackColor = System.Drawing.Color.Navy;
			this.splittop.Dock = System.Windows.Forms.DockStyle.Top;
			this.splittop.Location = new System.Drawing.Point(0, 56);
			this.splittop.Name = "splittop";
			this.splittop.Size = new System.Drawing.Size(504, 3);
			this.splittop.TabIndex = 2;
			this.splittop.TabStop = false;
			// 
			// pancopy
			// 
			this.pancopy.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pancopy.Controls.Add(this.b2Quit);
			this.pancopy.Controls.Add(this.b2Back);
			this.pancopy.Controls.Add(this.b2Next);
			this.pancopy.Controls.Add(this.lab2Directions);
			this.pancopy.Location = new System.Drawing.Point(0, 56);
			this.pancopy.Name = "pancopy";
			this.pancopy.Size = new System.Drawing.Size(512, 240);
			this.pancopy.TabIndex = 3;
			// 
			// b2Quit
			// 
			this.b2Quit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b2Quit.Location = new System.Drawing.Point(232, 208);
			this.b2Quit.Name = "b2Quit";
			this.b2Quit.Size = new System.Drawing.Size(75, 23);
			this.b2Quit.TabIndex = 8;
			this.b2Quit.Text = "Quit";
			this.b2Quit.Click += new System.EventHandler(this.b2Quit_Click);
			// 
			// b2Back
			// 
			this.b2Back.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b2Back.Location = new System.Drawing.Point(336, 208);
			this.b2Back.Name = "b2Back";
			this.b2Back.Size = new System.Drawing.Size(75, 23);
			this.b2Back.TabIndex = 7;
			this.b2Back.Text = "Back";
			this.b2Back.Click += new System.EventHandler(this.b2Back_Click);
			// 
			// b2Next
			// 
			this.b2Next.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b2Next.Location = new System.Drawing.Point(416, 208);
			this.b2Next.Name = "b2Next";
			this.b2Next.Size = new System.Drawing.Size(75, 23);
			this.b2Next.TabIndex = 6;
			this.b2Next.Text = "Next";
			this.b2Next.Click += new System.EventHandler(this.b2Finish_Click);
			// 
			// lab2Directions
			// 
			this.lab2Directions.Location = new System.Drawing.Point(24, 16);
			this.lab2Directions.Name = "lab2Directions";
			this.lab2Directions.Size = new System.Drawing.Size(352, 72);
			this.lab2Directions.TabIndex = 0;
			this.lab2Directions.Text = "Copying Required Files...";
			// 
			// pansql
			// 
			this.pansql.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pansql.Controls.Add(this.b3Skip);
			this.pansql.Controls.Add(this.b3Quit);
			this.pansql.Controls.Add(this.b3Back);
			this.pansql.Controls.Add(this.b3Finish);
			this.pansql.Controls.Add(this.gbSqlSlide);
			this.pansql.Controls.Add(this.gbCredSlide);
			this.pansql.Location = new System.Drawing.Point(0, 56);
			this.pansql.Name = "pansql";
			this.pansql.Size = new System.Drawing.Size(504, 240);
			this.pansql.TabIndex = 4;
			// 
			// b3Skip
			// 
			this.b3Skip.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b3Skip.Location = new System.Drawing.Point(152, 208);
			this.b3Skip.Name = "b3Skip";
			this.b3Skip.Size = new System.Drawing.Size(75, 23);
			this.b3Skip.TabIndex = 20;
			this.b3Skip.Text = "Skip";
			this.b3Skip.Click += new System.EventHandler(this.b3Skip_Click);
			// 
			// b3Quit
			// 
			this.b3Quit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.b3Quit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b3Quit.Location = new System.Drawing.Point(232, 208);
			this.b3Quit.Name = "b3Quit";
			this.b3Quit.Size = new System.Drawing.Size(75, 23);
			this.b3Quit.TabIndex = 11;
			this.b3Quit.Text = "Quit";
			this.b3Quit.Click += new System.EventHandler(this.b3Quit_Click);
			// 
			// b3Back
			// 
			this.b3Back.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.b3Back.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b3Back.Location = new System.Drawing.Point(336, 208);
			this.b3Back.Name = "b3Back";
			this.b3Back.Size = new System.Drawing.Size(75, 23);
			this.b3Back.TabIndex = 10;
			this.b3Back.Text = "Back";
			this.b3Back.Click += new System.EventHandler(this.b3Back_Click);
			// 
			// b3Finish
			// 
			this.b3Finish.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.b3Finish.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b3Finish.Location = new System.Drawing.Point(416, 208);
			this.b3Finish.Name = "b3Finish";
			this.b3Finish.Size = new System.Drawing.Size(75, 23);
			this.b3Finish.TabIndex = 0;
			this.b3Finish.Text = "Next";
			this.b3Finish.Click += new System.EventHandler(this.b3Next_Click);
			// 
			// gbCredSlide
			// 
			this.gbCredSlide.Controls.Add(this.txtUserID);
			this.gbCredSlide.Controls.Add(this.label8);
			this.gbCredSlide.Controls.Add(this.txtPassword);
			this.gbCredSlide.Controls.Add(this.label6);
			this.gbCredSlide.Controls.Add(this.label7);
			this.gbCredSlide.Controls.Add(this.cboxServers);
			this.gbCredSlide.Controls.Add(this.label9);
			this.gbCredSlide.Location = new System.Drawing.Point(67, 9);
			this.gbCredSlide.Name = "gbCredSlide";
			this.gbCredSlide.Size = new System.Drawing.Size(355, 180);
			this.gbCredSlide.TabIndex = 22;
			this.gbCredSlide.TabStop = false;
			// 
			// txtUserID
			// 
			this.txtUserID.HideSelection = false;
			this.txtUserID.Location = new System.Drawing.Point(153, 97);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(136, 20);
			this.txtUserID.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(49, 103);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 16);
			this.label8.TabIndex = 21;
			this.label8.Text = "Admin User:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(153, 123);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(136, 20);
			this.txtPassword.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(49, 128);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 16);
			this.label6.TabIndex = 19;
			this.label6.Text = "Password:";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(49, 67);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 16);
			this.label7.TabIndex = 18;
			this.label7.Text = "Server Name:";
			// 
			// cboxServers
			// 
			this.cboxServers.Location = new System.Drawing.Point(153, 61);
			this.cboxServers.Name = "cboxServers";
			this.cboxServers.Size = new System.Drawing.Size(136, 21);
			this.cboxServers.TabIndex = 0;
			this.cboxServers.SelectedIndexChanged += new System.EventHandler(this.cboxServers_SelectedIndexChanged_1);
			this.cboxServers.TextChanged += new System.EventHandler(this.cboxServers_TextChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(20, 19);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(311, 39);
			this.label9.TabIndex = 13;
			this.label9.Text = "Please enter a system administrator username and password for the SQL database th" +
				"at hosts your Dynamics SL information.";
			// 
			// gbSqlSlide
			// 
			this.gbSqlSlide.Controls.Add(this.label5);
			this.gbSqlSlide.Controls.Add(this.label4);
			this.gbSqlSlide.Controls.Add(this.sqlprog);
			this.gbSqlSlide.Controls.Add(this.label2);
			this.gbSqlSlide.Location = new System.Drawing.Point(37, 16);
			this.gbSqlSlide.Name = "gbSqlSlide";
			this.gbSqlSlide.Size = new System.Drawing.Size(431, 173);
			this.gbSqlSlide.TabIndex = 21;
			this.gbSqlSlide.TabStop = false;
			this.gbSqlSlide.Enter += new System.EventHandler(this.gbSqlSlide_Enter);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(44, 46);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(301, 13);
			this.label5.TabIndex = 24;
			this.label5.Text = "* Click \'Next\' to install the SQL tables and complete the wizard.";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(44, 68);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(322, 13);
			this.label4.TabIndex = 23;
			this.label4.Text = "* Click \'Skip\' if you do not want to install the SQL tables at this time.";
			// 
			// sqlprog
			// 
			this.sqlprog.Location = new System.Drawing.Point(29, 126);
			this.sqlprog.Name = "sqlprog";
			this.sqlprog.Size = new System.Drawing.Size(362, 23);
			this.sqlprog.TabIndex = 17;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(26, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(378, 18);
			this.label2.TabIndex = 12;
			this.label2.Text = "Syvetix must create new tables on your SQL server.";
			// 
			// paneula
			// 
			this.paneula.Controls.Add(this.b1quit);
			this.paneula.Controls.Add(this.b1back);
			this.paneula.Controls.Add(this.b1next);
			this.paneula.Controls.Add(this.disagree);
			this.paneula.Controls.Add(this.agree);
			this.paneula.Controls.Add(this.eulatext);
			this.paneula.Location = new System.Drawing.Point(0, 56);
			this.paneula.Name = "paneula";
			this.paneula.Size = new System.Drawing.Size(504, 240);
			this.paneula.TabIndex = 5;
			// 
			// b1quit
			// 
			this.b1quit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b1quit.Location = new System.Drawing.Point(232, 208);
			this.b1quit.Name = "b1quit";
			this.b1quit.Size = new System.Drawing.Size(75, 23);
			this.b1quit.TabIndex = 11;
			this.b1quit.Text = "Quit";
			this.b1quit.Click += new System.EventHandler(this.b1quit_Click);
			// 
			// b1back
			// 
			this.b1back.Enabled = false;
			this.b1back.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b1back.Location = new System.Drawing.Point(336, 208);
			this.b1back.Name = "b1back";
			this.b1back.Size = new System.Drawing.Size(75, 23);
			this.b1back.TabIndex = 10;
			this.b1back.Text = "Back";
			// 
			// b1next
			// 
			this.b1next.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b1next.Location = new System.Drawing.Point(416, 208);
			this.b1next.Name = "b1next";
			this.b1next.Size = new System.Drawing.Size(75, 23);
			this.b1next.TabIndex = 9;
			this.b1next.Text = "Next";
			this.b1next.Click += new System.EventHandler(this.b1next_Click);
			// 
			// disagree
			// 
			this.disagree.Checked = true;
			this.disagree.Location = new System.Drawing.Point(56, 216);
			this.disagree.Name = "disagree";
			this.disagree.Size = new System.Drawing.Size(104, 16);
			this.disagree.TabIndex = 1;
			this.disagree.TabStop = true;
			this.disagree.Text = "I do not agree";
			// 
			// agree
			// 
			this.agree.Location = new System.Drawing.Point(56, 192);
			this.agree.Name = "agree";
			this.agree.Size = new System.Drawing.Size(104, 16);
			this.agree.TabIndex = 0;
			this.agree.Text = "I agree";
			this.agree.CheckedChanged += new System.EventHandler(this.agree_CheckedChanged);
			// 
			// eulatext
			// 
			this.eulatext.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.eulatext.Location = new System.Drawing.Point(8, 8);
			this.eulatext.Name = "eulatext";
			this.eulatext.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.eulatext.Size = new System.Drawing.Size(488, 176);
			this.eulatext.TabIndex = 12;
			this.eulatext.Text = "";
			// 
			// MainCustom
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 294);
			this.Controls.Add(this.splittop);
			this.Controls.Add(this.pantop);
			this.Controls.Add(this.paneula);
			this.Controls.Add(this.pansol);
			this.Controls.Add(this.pancopy);
			this.Controls.Add(this.pansql);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainCustom";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.MainCustom_Load);
			this.pansol.ResumeLayout(false);
			this.pantop.ResumeLayout(false);
			this.pancopy.ResumeLayout(false);
			this.pansql.ResumeLayout(false);
			this.gbCredSlide.ResumeLayout(false);
			this.gbCredSlide.PerformLayout();
			this.gbSqlSlide.ResumeLayout(false);
			this.gbSqlSlide.PerformLayout();
			this.paneula.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The BringToFront dialog is shown modally before the wizard, so nothing below runs until
		/// it closes. After that the form forces itself topmost and focused, and the license page
		/// is always the first page shown.
		/// </summary>
		private void MainCustom_Load(object sender, EventArgs e)
		{
			BringToFront bringtofront = new BringToFront();
			bringtofront.ShowDialog();
			this.TopLevel = true;
			this.TopMost = true;
			this.BringToFront();
			this.Focus();

			Syvetix.GSUtils.Logger.WriteToLog("Loading EULA");
			EULASlide();
		}

		/// <summary>
		/// Returns at once if the list already has entries, so it scans the server only once for
		/// the life of the form, even if the credentials change later. It opens master with the
		/// typed login, reads every name from sysdatabases, and switches into each one. A database
		/// it cannot switch into is logged and skipped. Failures to open the connection or to run
		/// the count are not caught here; they reach the outer catch in b3Next_Click.
		/// </summary>
		private void SetSysDBsList()
		{
			if (sysdbs.Count > 0)
				return;
			string constring = "Data Source=" + cboxServers.Text + ";Integrated Security=no;Connect Timeout=360;Initial Catalog=master;User Id=" + txtUserID.Text + ";Password=" + txtPassword.Text + ";"; // sa or sample password
			using (SqlConnection ocon = new SqlConnection())
			{
				ocon.ConnectionString = constring;
				ocon.Open();
			
				using (SqlCommand com = new SqlCommand())
				{
					com.CommandTimeout = 360;

					const string selectSql = @"SELECT name FROM sysdatabases";
					DataTable dtDatabases = new DataTable();
					SqlDataAdapter datadapter = new SqlDataAdapter(selectSql, ocon);
					
					datadapter.Fill(dtDatabases);
					datadapter.Dispose();

					com.Connection = ocon;
					com.CommandType = CommandType.Text;

					foreach (DataRow datarow in dtDatabases.Rows)
					{
						try
						{
							// ChangeDatabase updates ocon.Database, and that property is the name
							// added to the list below.
							ocon.ChangeDatabase(datarow[0].ToString());
						}
						catch (Exception e)
						{
							Syvetix.GSUtils.Logger.WriteToLog("Error changing database in SQL connection to get SL Sys databases", e);
							continue;
						}
						com.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME = 'UserAccessRights'";
						// count(*) comes back boxed as an int, so the direct cast is exact. A
						// database counts only when exactly one matching routine exists.
						int reccnt = (int)com.ExecuteScalar();
						// The Contains check keeps a name from being added twice.
						if (reccnt == 1 && (!sysdbs.Contains(ocon.Database)))
							sysdbs.Add(ocon.Database);
					}
				}
			}
	
		}

		/// <summary>
		/// Shows the credential group inside pansql and hides the SQL group and Skip. Next stays
		/// disabled until the server box text changes, which cboxServers_TextChanged detects. The
		/// server list is rebuilt on every visit.
		/// </summary>
		private void AdminCredSlide()
		{
			labtitle.Text = "Admin SQL Credentials";

			pansql.BringToFront();
			b3Finish.Enabled = false;

			gbCredSlide.Visible = true;
			gbSqlSlide.Visible = false;
			b3Skip.Visible = false;

			// Lets the page repaint before the server lookup, which may block.
			Application.DoEvents();

			// Stores the previous selection and password before the list is cleared. The password
			// is put back only if the same server is found again.
			string selectedServer = cboxServers.SelectedItem == null ? null : cboxServers.SelectedItem.ToString();

			string savedPassword = txtPassword.Text;
			txtPassword.Text = string.Empty;

			//populate SQL Server names
			cboxServers.Items.Clear();
			cboxServers.Items.AddRange(SqlLocator.GetServers());
			// With exactly one server it is selected automatically and the method returns without
			// restoring the old password. Changing the selection changes the box text, which
			// re-enables Next.
			if (cboxServers.Items.Count == 1)
			{
				cboxServers.SelectedIndex = 0;
				return;
			}
			
			if (selectedServer != null)
			{
				//Select it again
				for (int ctr = 0; ctr < cboxServers.Items.Count; ctr++)
				{
					// Matching is by exact text. If the old server no longer appears, the password
					// box stays empty.
					if (cboxServers.Items[ctr].ToString() == selectedServer)
					{
						cboxServers.SelectedIndex = ctr;
						txtPassword.Text = savedPassword;
					}
				}
			}
		}

		/// <summary>
		/// Switches pansql from the credential group to the SQL group and resets the progress bar.
		/// b3Back_Click and b3Next_Click tell these two sub-pages apart by gbCredSlide.Visible.
		/// </summary>
		private void SQLSlide()
		{
			labtitle.Text = "Install SQL Tables";

			sqlprog.Value = 0;
			
			gbCredSlide.Visible = false;
			gbSqlSlide.Visible = true;

			b3Finish.Enabled = true;
			b3Skip.Visible = true;

			pansql.BringToFront();

			Application.DoEvents();
		}

		/// <summary>
		/// Next follows the agree radio button here and in agree_CheckedChanged, so returning to
		/// this page keeps the user's earlier choice. The license text is read again from the
		/// embedded resource on every visit, and the box is cleared first so the text is not
		/// appended twice.
		/// </summary>
		private void EULASlide()
		{
			paneula.BringToFront();
			labtitle.Text = "End User License Agreement";
			
			b1next.Enabled = agree.Checked;

			eulatext.Clear();
			// The resource name must match the embedded file exactly. Otherwise the stream is null
			// and the StreamReader constructor throws.
			using (Stream eulastream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZCustomInstaller.EULA.txt"))
			{
				using (StreamReader eulastreamreader = new StreamReader(eulastream))
				{
					string line = string.Empty;
					while ((line = eulastreamreader.ReadLine()) != null)
					{
						eulatext.AppendText(line + "\n");
					}

					eulastreamreader.Close();
				}
			}
		}

		/// <summary>
		/// A null item is ignored. The first item is added without any check. Every later item must
		/// carry a Component tag and is dropped if an existing item has the same destpath. For
		/// example, a registry entry and a desktop shortcut that both resolve to \\srv\SL give one
		/// row. C:\SL and \\srv\SL are different strings, so both would be kept.
		/// </summary>
		private void AddListViewItem(ListViewItem lvi)
		{
			//0=SL Name
			//1=SL Version
			//2=SL Directory

			if (lvi == null)
				return;

			if (listinstances.Items.Count == 0)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Adding first SL listview item");
				listinstances.Items.Add(lvi);

				return;
			}

			Component comp = lvi.Tag as Component;
			if (comp == null) return;

			Syvetix.GSUtils.Logger.WriteToLog(string.Format("Component to add:: Version: {0}, Path: {1}", comp.version, comp.destpath));

			//Add only if it isn't there already
			foreach (ListViewItem item in listinstances.Items)
			{
				// This cast expects every item already in the list to carry a Component tag.
				Component com = (Component)item.Tag;

				if (comp.destpath == com.destpath) return;
			}
			
			Syvetix.GSUtils.Logger.WriteToLog(string.Format("Adding SL item to listview."));
			
			listinstances.Items.Add(lvi);
		}

		/// <summary>
		/// Reads the Version and ParentDirectory values from an HKLM subkey and returns null when
		/// the subkey is absent. The directory is passed through GetUNCPathFromNetworkPath, so a
		/// mapped drive is stored as its network path. If ParentDirectory is missing, the path is
		/// null; that conversion catches the resulting error and returns null.
		/// </summary>
		private ListViewItem GetListViewItemFromRegistry(string localMachineRegistrySubKeyPath)
		{
			//0=SL Name
			//1=SL Version
			//2=SL Directory

			Syvetix.GSUtils.Logger.WriteToLog("Looking for SL install dir in registry: " + localMachineRegistrySubKeyPath);

			Microsoft.Win32.RegistryKey hklmroot = Microsoft.Win32.Registry.LocalMachine;
			Microsoft.Win32.RegistryKey SLKey = hklmroot.OpenSubKey(localMachineRegistrySubKeyPath);
			if (SLKey != null)
			{
				string version = (string)SLKey.GetValue("Version");
				string path = (string)SLKey.GetValue("ParentDirectory");
				path = GetUNCPathFromNetworkPath(path);

				ListViewItem lvi = new ListViewItem(new string[]{"Dynamics SL", version, path});

				lvi.Tag = new Component("SL Components", version, "Sol Files", path, "SolomonComps");

				Syvetix.GSUtils.Logger.WriteToLog(string.Format("Found SL ({0}, {1})", version, path));

				return lvi;
			}

			return null;
		}

		/// <summary>
		/// Returns a dynamics.exe targeted unc path from a shortcut
		/// </summary>
		/// <returns></returns>
		public string GetUNCTargetFilePathFromStartMenuShortcut()
		{
			try
			{
				Syvetix.GSUtils.Logger.WriteToLog("Looking for SL location in start menu");

				//Don't forget the Windows Script Host Object Model com thing referenced

				//Look in Common Start Menu, Programs
				if (System.IO.Directory.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs"))
				{
					Syvetix.GSUtils.Logger.WriteToLog("CommonStartMenu location exists. About to look for SL link");

					foreach (string filename in System.IO.Directory.GetFiles(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs", "*.lnk"))
					{
						// CreateShortcut on an existing .lnk path loads that shortcut, so
						// TargetPath gives its target file.
						IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShellClass();
						IWshRuntimeLibrary.IWshShortcut link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(filename);
						if (link.TargetPath.ToLower().Contains("msdynamicssl.exe"))
						{
							Syvetix.GSUtils.Logger.WriteToLog("Found an sl link in the commonstartmenu location");

							string path = GetUNCPathFromNetworkPath(link.TargetPath);

							return path;
						}
					}
				}

				//Look in User Start Menu, Programs
				foreach (string filename in System.IO.Directory.GetFiles(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu), "Programs"), "*.lnk"))
				{
					IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShellClass();
					IWshRuntimeLibrary.IWshShortcut link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(filename);
					if (link.TargetPath.ToLower().Contains("msdynamicssl.exe"))
					{
						Syvetix.GSUtils.Logger.WriteToLog("Found an sl link in the startmenu location");

						string path = GetUNCPathFromNetworkPath(link.TargetPath);

						return path;
					}
				}
			}
			catch (Exception e)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Failed to get the SL exe path from start menu link.", e);
			}

			return String.Empty;
		}


		/// <summary>
		/// Returns a dynamics.exe targeted unc path from a desktop shortcut
		/// </summary>
		/// <returns></returns>
		public string GetTargetFileFromDesktopShortcut()
		{
			try
			{
				Syvetix.GSUtils.Logger.WriteToLog("Looking for SL link on desktop");

				//Don't forget the Windows Script Host Object Model com thing referenced

				//Look in Desktop
				foreach (string filename in System.IO.Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "*.lnk"))
				{
					IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShellClass();
					IWshRuntimeLibrary.IWshShortcut link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(filename);
					if (link.TargetPath.ToLower().Contains("msdynamicssl.exe"))
					{
						Syvetix.GSUtils.Logger.WriteToLog("Found an sl link in the commonstartmenu location");

						string path = GetUNCPathFromNetworkPath(link.TargetPath);

						return path;
					}
				}
			}
			catch (Exception e)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Failed to get the SL exe path from desktop shortcut link.", e);
			}

			return String.Empty;
		}


		/// <summary>
		/// Converts a path on a mapped drive to its network form, and returns it unchanged when it
		/// already starts with \\. For example, with Z: mapped to \\srv\share, "Z:\SL\a.exe"
		/// becomes "\\srv\share\SL\a.exe". Any exception, including one from a null argument,
		/// returns the input as it was.
		/// </summary>
		public string GetUNCPathFromNetworkPath(string localPath)
		{
			try
			{
				Syvetix.GSUtils.Logger.WriteToLog("Found an sl link in the commonstartmenu location");

				if (localPath.StartsWith(@"\\"))
				{
					return localPath;
				}
				string returnpath = localPath;

				// DriveInfo.ToString gives the root, such as "Z:\". Its first two characters give
				// the "Z:" form that WNetGetConnection expects.
				System.IO.DriveInfo driveinfo = new System.IO.DriveInfo(localPath);

				Syvetix.GSUtils.Logger.WriteToLog(string.Format("DriveType is {1}. Drive: {0}", driveinfo.ToString().Substring(0, 2), driveinfo.DriveType.ToString()));

				int length = 500;
				System.Text.StringBuilder sb = new System.Text.StringBuilder(length);
				int success = WNetGetConnection(driveinfo.ToString().Substring(0, 2), sb, ref length);

				Syvetix.GSUtils.Logger.WriteToLog("RemoteName: " + sb);

				if (success == 0)//This means it succeeded
				{
					sb.Append("\\");
					// The backslash is appended because the replaced root "Z:\" also ends in one.
					// Without it the share name and the first folder would run together.
					returnpath = localPath.Replace(driveinfo.ToString(), sb.ToString());

				}
				else
				{
					// For a local drive such as C: the call returns an error. Unless
					// HKCU\Network\C exists, returnpath stays the original path.
					Syvetix.GSUtils.Logger.WriteToLog("Resolving UNC path failed with error code: " + success + ", Looking in registry");

					//Try the registry
					Microsoft.Win32.RegistryKey nwdrive = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Network\\" + driveinfo.ToString().Substring(0, 1));
					if (nwdrive != null)
					{
						// The fallback reads RemotePath from the per-user Network key named by the
						// drive letter.
						returnpath = localPath.Replace(driveinfo.ToString(), nwdrive.GetValue("RemotePath").ToString() + "\\");
					}
				}

				return returnpath;
			}
			catch (Exception e)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Error getting UNC from network path", e);
				return localPath;
			}
		}

		/// <summary>
		/// Resets the page marker, clears the list, and gathers candidates in a fixed order: the
		/// HKLM key, its Wow6432Node copy, the desktop shortcut, then the Start-menu shortcut.
		/// AddListViewItem drops any candidate whose path is already listed.
		/// </summary>
		private void SolSlide()
		{
			step = 0;

			pansol.BringToFront();
			labtitle.Text = "Confirm Dynamics Location";
			bNext.Enabled = true;
			bBack.Enabled = true;

			listinstances.Items.Clear();

			ListViewItem lviregfound1 = new ListViewItem();
			lviregfound1 = GetListViewItemFromRegistry(@"Software\Microsoft\DynamicsSL");
			
			AddListViewItem(lviregfound1);

			//Get the uac path also

			ListViewItem lviregfound2 = new ListViewItem();
			lviregfound2 = GetListViewItemFromRegistry(@"Software\Wow6432Node\Microsoft\DynamicsSL");
			
			AddListViewItem(lviregfound2);

			//try finding the installation in the location we know that it would be in the common case
			string am = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Microsoft Dynamics\SL\Applications");
			string version = "";

			Syvetix.GSUtils.Logger.WriteToLog("Looking in program files: " + am);

			if (System.IO.Directory.Exists(am) && System.IO.File.Exists(am + @"\MSDynamicsSL.exe"))
			{
				System.Diagnostics.FileVersionInfo fileinfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(am + @"\MSDynamicsSL.exe");
				version = fileinfo.FileMajorPart + "." + fileinfo.FileMinorPart;//Version number is actually something like:  2005.1801.1020.665	
			}

			//Add in Solomon components for integration with accounting software
			Syvetix.GSUtils.Logger.WriteToLog("Looking for desktop shortcut");

			string filename = GetTargetFileFromDesktopShortcut();
			if (!String.IsNullOrEmpty(filename))
			{
				System.Diagnostics.FileVersionInfo estInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(filename);
				version = estInfo.FileMajorPart + "." + estInfo.FileMinorPart; //Version number is actually something like:  4.2.3215.23194

				// The shortcut target is the executable, so its parent folder is the path stored
				// as destpath.
				System.IO.DirectoryInfo dirinfo = System.IO.Directory.GetParent(filename);
				am = dirinfo.ToString();

				ListViewItem lviFound = new ListViewItem(new string[] { "Dynamics SL", version, am });

				lviFound.Tag = new Component("SL Components", version, "Sol Files", am, "SolomonComps");

				AddListViewItem(lviFound);
			}

			Syvetix.GSUtils.Logger.WriteToLog("Looking for start menu shortcut");

			filename = GetUNCTargetFilePathFromStartMenuShortcut();
			if (!String.IsNullOrEmpty(filename))
			{
				System.Diagnostics.FileVersionInfo estInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(filename);
				version = estInfo.FileMajorPart + "." + estInfo.FileMinorPart; //Version number is actually something like:  4.2.3215.23194

				System.IO.DirectoryInfo dirinfo = System.IO.Directory.GetParent(filename);
				am = dirinfo.ToString();

				ListViewItem lviFound = new ListViewItem(new string[] { "Dynamics SL", version, am });

				lviFound.Tag = new Component("SL Components", version, "Sol Files", am, "SolomonComps");

				AddListViewItem(lviFound);
			}

			// The first row is preselected, so Next can go ahead without a click.
			if (listinstances.Items.Count > 0)
			{
				listinstances.Items[0].Selected = true;
				listinstances.Refresh();
				listinstances.Focus();
			}
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Lets the user add an installation by browsing. CheckFileExists is false, so any file
		/// name in an existing folder is accepted; only the folder is kept. The version is
		/// major.minor of parent.exe in that folder, or blank if the file is missing or unreadable.
		/// The item goes straight into the list without the duplicate-path check and is marked
		/// selected.
		/// </summary>
		private void bAddPack_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fileselect = new OpenFileDialog();
			fileselect.Title = "Please navigate to the MSDynamicsSL.exe file in your main SL directory.";
			fileselect.FileName = "MSDynamicsSL.exe";
			fileselect.CheckFileExists = false;
			fileselect.CheckPathExists = true;
			fileselect.Multiselect = false;
			fileselect.ShowHelp = true;
			fileselect.InitialDirectory = @"c:\";

			DialogResult result = fileselect.ShowDialog();

			if (result == DialogResult.OK && 
				fileselect.FileName != null && 
				System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fileselect.FileName)))
			{
				string ss = System.IO.Path.GetDirectoryName(fileselect.FileName);
				string version = "";
				//Yes we need parent.exe since that is the latest to exist within the manuals directory.
				try
				{
					if (System.IO.File.Exists(ss + @"\parent.exe"))
					{
						System.Diagnostics.FileVersionInfo fileinfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(ss + @"\parent.exe");
						version = fileinfo.FileMajorPart + "." + fileinfo.FileMinorPart;	
					}
				}
				catch (Exception ex)
				{
					Syvetix.GSUtils.Logger.WriteToLog("Unable to get version number", ex);
					version = "";
				}

				Component comp = new Component("Solomon Components", version, "Sol Files", System.IO.Path.GetDirectoryName(fileselect.FileName), "SolomonComps");

				ListViewItem lviFound = new ListViewItem(new string[] {"Solomon", version, System.IO.Path.GetDirectoryName(fileselect.FileName)});
				lviFound.Tag = comp;
				listinstances.Items.Add(lviFound);
				listinstances.Items[listinstances.Items.Count-1].Selected = true;
			}
		}

		/// <summary>
		/// Next on the SL list page. With no selection, answering Yes goes straight to the
		/// credential page and skips the file copy; answering No stays on this page. With a
		/// selection, GSCCorePath is set to the product subfolder under the chosen destpath and
		/// created if absent, and then the copy runs.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (step==0)
			{
				if (listinstances.SelectedItems.Count == 0)
				{
					//no sl installed, notify user
					if (DialogResult.No == MessageBox.Show("You have not selected any recognized versions of Dynamics SL to associate with the Syvetix Center.  Are you sure you wish to continue?", 
						"Dynamics not Located", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
						)
					{
						return;
					}

					AdminCredSlide();

					return;
				}

				// The first selected row is used. Rows from SolSlide and bAddPack_Click all carry
				// a Component tag.
				Component comp = (Component) listinstances.SelectedItems[0].Tag;

				GSUtils.Logger.WriteToLog("Component Destination path: " + comp.destpath);
				Syvetix.GSUtils.GeneralProperties.GSCCorePath = Path.Combine(comp.destpath, @"Syvetix Software\Syvetix Center");
				// create gsccorepath
				if (!System.IO.Directory.Exists(Syvetix.GSUtils.GeneralProperties.GSCCorePath))
				{
					System.IO.Directory.CreateDirectory(Syvetix.GSUtils.GeneralProperties.GSCCorePath);
				}
				SLAppDirectoryFilesToInstallLocation = System.IO.Path.Combine(tempFilesToInstallLocation, @"Syvetix Software\Syvetix Center\Install Files");

				// skip confirmation of copy for now
				CopyFilesSlide();
			}
		}


		/// <summary>
		/// Shows the copy page with a wait cursor and keeps Next disabled until the copy succeeds.
		/// First, the staged software folder is copied into the parent of GSCCorePath, which is the
		/// matching folder under destpath. This step is skipped when the two paths are the same
		/// string. Next, the Sol Files folder inside the newly copied Install Files is copied into
		/// destpath itself, replacing existing files. Last, ComponentsInfo.xml is written.
		/// </summary>
		private void CopyFilesSlide()
		{
			labtitle.Text = "Copy Files";

			pancopy.BringToFront();

			b2Back.Enabled = true;
			b2Next.Enabled = false;

			// DoEvents paints the page and cursor before the copy blocks the UI thread.
			this.Cursor = Cursors.WaitCursor; 
			System.Windows.Forms.Application.DoEvents();
			
			b2Back.Enabled = false;
			try
			{
				
				
				if (listinstances.SelectedItems.Count > 0)
				{
					Component comp = (Component) listinstances.SelectedItems[0].Tag;
					
					// Example: with staging C:\Temp\S and destpath \\srv\SL, tempdir is C:\Temp\S
					// plus the software folder name, and destdir is \\srv\SL plus the same folder
					// name.
					string tempdir = Path.Combine(tempFilesToInstallLocation, @"Syvetix Software");
					Syvetix.GSUtils.GeneralProperties.GSCCorePath = Path.Combine(comp.destpath, @"Syvetix Software\Syvetix Center");;
					string destdir = Path.GetDirectoryName(Syvetix.GSUtils.GeneralProperties.GSCCorePath);
					//Copy Syvetix Software Directory
					if (tempdir != destdir)
					{
						CopyAll(tempdir, destdir);
					}
					comp.ToString();
					// Copy Solomon Files
					
					string solfiles = Path.Combine(Syvetix.GSUtils.GeneralProperties.GSCCorePath, @"Install Files\Sol Files");

					// This source lies under the destination copied just above, so the first
					// CopyAll must run before this one.
					CopyAll(solfiles, comp.destpath);

					// write placeholder to indicate the correct version installed.
					FileStream fs = new FileStream(Syvetix.GSUtils.GeneralProperties.GSCCorePath +@"\ComponentsInfo.xml", FileMode.Create);
					System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(fs, System.Text.Encoding.ASCII);
					writer.Formatting = System.Xml.Formatting.Indented;
						
						
					writer.WriteStartDocument();
					writer.WriteStartElement("ComponentsInfo");
													
					writer.WriteElementString("Path", comp.destpath);
					writer.WriteElementString("UpdateKey", comp.updatename);
					writer.WriteElementString("Name", comp.name);
					writer.WriteElementString("Version", comp.version);
							
						
						writer.WriteEndElement();
					writer.WriteEndDocument();
					writer.Close();
					fs.Close();
				}
			}
			catch(Exception e)
			{
				// Any failure in either copy or the XML write ends here. The method returns before
				// Next is re-enabled, so the user can only go Back or Quit.
				Syvetix.GSUtils.Logger.WriteToLog("Error copying files.", e);
				MessageBox.Show(String.Format("You do not have permission to write to the SL program directory ({0}). This installer will now exit. Please re-run with a user account that has sufficient write permissions.", Syvetix.GSUtils.GeneralProperties.GSCCorePath ?? "NULL"), "Install Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.ToString();
				return;
			}
			finally
			{
				// The finally block runs on both the success and error paths, so Back and the
				// cursor are always restored.
				b2Back.Enabled = true;
				this.Cursor = Cursors.Default; 
			}
			this.Cursor = Cursors.Default; 
			lab2Directions.Text = "Syvetix has succesfully copied the files required for the Syvetix Center.  Please click the 'Next' button to install the necessary SQL tables.";
			b2Back.Enabled = true;
			b2Next.Enabled = true;
		}


		private void OnOurWayOut()
		{
		}

		/// <summary>
		/// Copies a folder tree recursively and overwrites files that already exist. A missing
		/// source folder is created rather than treated as an error, so it yields an empty copy.
		/// Each failure is logged and rethrown as an InstallException. Errors from a nested call
		/// are wrapped again at each level, so the caller sees one InstallException with a fixed
		/// message.
		/// </summary>
		private void CopyAll(string src, string dest)
		{
			try
			{
				Syvetix.GSUtils.Logger.WriteToLog(String.Format("CopyAll: src: {0}\r\ndest: {1}", src, dest));

				if (!System.IO.Directory.Exists(dest))
				{
					Syvetix.GSUtils.Logger.WriteToLog("Creating dest");
					System.IO.Directory.CreateDirectory(dest);	
				}

				if (!System.IO.Directory.Exists(src))
				{
					Syvetix.GSUtils.Logger.WriteToLog("Creating src");
					System.IO.Directory.CreateDirectory(src);	
				}
				
				foreach (string files in System.IO.Directory.GetFiles(src))
				{
					try
					{
						string loc = dest + @"\" + System.IO.Path.GetFileName(files);
						// Sets an existing target's attributes to Normal, clearing read-only and
						// similar flags, so File.Copy with overwrite can replace it.
						if (System.IO.File.Exists(loc))
						{
							System.IO.File.SetAttributes(loc,System.IO.FileAttributes.Normal);	
						}
						System.IO.File.Copy(files, loc, true);
					}
					catch(Exception e)
					{
						Syvetix.GSUtils.Logger.WriteToLog("Error copying file.(" + files + ")",e);
						throw;
					}
				}
 
				foreach(string directories in System.IO.Directory.GetDirectories(src))
				{
					// The subfolder is created before the recursive call. The call would also
					// create it if missing.
					System.IO.Directory.CreateDirectory(dest + @"\" + System.IO.Path.GetFileName(directories));
					CopyAll(directories, dest + @"\" + System.IO.Path.GetFileName(directories));
				} 
			}
			catch (Exception e)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Error in Copy All", e);
				throw new InstallException("Error copying files to install directory");
			}
		}

		/// <summary>
		/// Closing from any Quit button leaves finished false.
		/// </summary>
		private void bQuit_Click(object sender, EventArgs e)
		{
			OnOurWayOut();
			this.Close();
		}

		private void b2Quit_Click(object sender, EventArgs e)
		{
			OnOurWayOut();
			this.Close();
		}

		/// <summary>
		/// Next on the copy page opens the credential sub-page.
		/// </summary>
		private void b2Finish_Click(object sender, EventArgs e)
		{
			AdminCredSlide();
			return;
		}

		/// <summary>
		/// Going back rebuilds the SL list from scratch and discards items added by hand.
		/// </summary>
		private void b2Back_Click(object sender, EventArgs e)
		{
			SolSlide();
		}

		private void b3Quit_Click(object sender, EventArgs e)
		{
			OnOurWayOut();
			this.Close();
		}

		/// <summary>
		/// On the credential sub-page, Back calls CopyFilesSlide, which runs the whole copy again
		/// rather than only showing the page. On the SQL sub-page, Back returns to the credentials.
		/// </summary>
		private void b3Back_Click(object sender, EventArgs e)
		{
			if (gbCredSlide.Visible)
			{	//Back to slide 2
				CopyFilesSlide();
			}
			else
			{	//Back to cred slide
				AdminCredSlide();
			}
		}

		/// <summary>
		/// Returns an empty string when the login is accepted, or the message to show the user. The
		/// first connection only tests the login and is closed at once by its using block. The
		/// keywords Connect Timeout and Connection Timeout name the same setting, and the later
		/// value, 3 seconds, applies.
		/// </summary>
		private string ValidateAdminCredentials()
		{
			// attempt to connect using admin credentials given
			try
			{
				string constring = "Data Source=" + cboxServers.Text + ";Integrated Security=no;Connect Timeout=360;Initial Catalog=master;User Id=" + txtUserID.Text + ";Password=" + txtPassword.Text + ";Connection Timeout=3"; // sa or sample password

				using (SqlConnection ocon = new SqlConnection())
				{
					ocon.ConnectionString = constring;
					try
					{
						ocon.Open();
					}
					catch(Exception ex)
					{
						Syvetix.GSUtils.Logger.WriteToLog("Failed to connect using as admin using the creds given", ex);
						return "Unable to connect using the credentials provided. Please re-enter the information and try again or contact your system administrator.";
					}
				}
				// now determine if additional crdentials needed
				// if userid="sa" no need to check if user is in admin group.
				if (txtUserID.Text == "sa")
					return "";
						
				string sqlconectionstring = "Data Source=" + cboxServers.Text + ";Integrated Security=no;Connect Timeout=360;Initial Catalog=master;User Id=" + txtUserID.Text + ";Password=" + txtPassword.Text + ";";
				// determine if login is in the sysadmin role
				using (SqlConnection ocon = new SqlConnection(sqlconectionstring))
				{
					ocon.Open();
					// IS_SRVROLEMEMBER returns 1 only when the current login is in the role. Any
					// other result gives the not-admin message.
					int retval = SqlUtils.ExecuteScalarInt("SELECT IS_SRVROLEMEMBER('sysadmin')", ocon);
					if (retval == 1){
						// success
						return "";
					}
					else
						return "The credentials that you entered were not recognized as administrator credentials. Please verify that the user is a member of the sysadmin SQL role.";
				}
			}
			catch(Exception ex)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Error connecting to server to verify sysadmin account", ex);
				return "The credentials that you entered were not recognized as administrator credentials. Please verify that the user is a member of the sysadmin SQL role.";
			}
		}

		// saves credentials to file. 
		private void SaveThemeDotDat()
		{
			string fileName = "wintheme.dat";
			string masterskinkey = "MasterSkin";
			string profileskinkey = "ProfileSkin";
			string colorschemekey = "ColorScheme";
			string filetouse = Path.Combine(Syvetix.GSUtils.GeneralProperties.GSCCorePath,fileName);
			try
			{
				using (FileStream fs = new FileStream(filetouse, FileMode.Create))
				{
					// Encoding.Default is the machine's ANSI code page.
					using(System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(fs, System.Text.Encoding.Default)){
		
						writer.Formatting = System.Xml.Formatting.Indented;
						writer.WriteStartDocument();
						writer.WriteStartElement("Theme");
					
						writer.WriteElementString(masterskinkey,  Syvetix.GSUtils.Crypto.CryptIt(cboxServers.Text));
						writer.WriteElementString(profileskinkey, Syvetix.GSUtils.Crypto.CryptIt(txtUserID.Text));
						writer.WriteElementString(colorschemekey, Syvetix.GSUtils.Crypto.CryptIt(txtPassword.Text));

						writer.WriteEndElement();
						writer.WriteEndDocument();
					}
				} 
			}
			catch(Exception ve)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Error while trying to save theme.dat file for SL users.", ve);
			}
		}

		/// <summary>
		/// For each database in sysdbs, it creates the GSAccessVersions and GSAccessRec tables and
		/// the GSAccess procedure if they are missing, then patches RCActivitySelect. A database it
		/// cannot switch into is skipped. Any other error is logged and stops the loop for the rest
		/// of the databases.
		/// </summary>
		private void CreateGSAccessSql()
		{
			// apply to companies and system dbs.
			try
			{
				Syvetix.GSUtils.Logger.WriteToLog("Updating database for GSAccessRec");
				string constring = "Data Source=" + cboxServers.Text + ";Integrated Security=no;Connect Timeout=360;Initial Catalog=master;User Id=" + txtUserID.Text + ";Password=" + txtPassword.Text + ";"; // sa or sample password
				using (SqlConnection ocon = new SqlConnection(constring))
				{
					ocon.Open();
					foreach(string sysdb in sysdbs)
					{
						try
						{
							ocon.ChangeDatabase(sysdb);
						}
						catch(Exception ex)
						{
							Syvetix.GSUtils.Logger.WriteToLog("Unable to create GSAccess Sql. Error changing into sysdb: " + sysdb, ex);
							continue;

						}
					using (SqlCommand com = new SqlCommand("", ocon))
					{
						
						com.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GSAccessVersions'";
						if ((int)com.ExecuteScalar() == 0)
						{
							com.CommandText = @"CREATE TABLE dbo.GSAccessVersions ( SqlToUpdate varchar (1000) null, CreatedDate datetime null )";
							com.ExecuteNonQuery();
						}

						com.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GSAccessRec'";
						if ((int)com.ExecuteScalar() == 0)
						{
							com.CommandText = "CREATE TABLE dbo.GSAccessRec ( UserID varchar (47) null, CompanyID varchar (10) null, CreatedDate datetime null )";
							com.ExecuteNonQuery();
						}

						com.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME = 'GSAccess'";
						if ((int)com.ExecuteScalar() == 0){
							com.CommandText = "CREATE PROC dbo.GSAccess @parm1 varchar(47), @parm2 varchar(10) as BEGIN DELETE FROM GSAccessRec where UserID = @parm1; INSERT INTO GSAccessRec(UserID, CompanyID, CreatedDate) values (@parm1, @parm2, GETDATE()) END ";
							com.ExecuteNonQuery();
						}

						//look at the RCActivitySelect sproc to manipulate - it is a base table sproc.
						com.CommandText = "sp_helptext 'RCActivitySelect'";
						string fulltext = "";
						using (GSSqlDataReader reader = (GSSqlDataReader) com.ExecuteReader())
						{
							while (reader.Read())
							{
								fulltext += reader.GetString(0) + " ";
							}
						}

						// Text that already mentions GSAccess is left alone, so running this again
						// does not patch the procedure twice. Before the rewrite, the original
						// text is saved in GSAccessVersions.
						if (!fulltext.Contains("GSAccess") && !string.IsNullOrEmpty(fulltext)){
							com.CommandText = "INSERT INTO GSAccessVersions (SqlToUpdate, CreatedDate) values (@sqltoupdate, GETDATE())";
							com.Parameters.AddWithValue("@sqltoupdate", fulltext);
							com.ExecuteNonQuery();
							com.Parameters.Clear();
							fulltext = fulltext.Trim(); 
							// The text is split at its last "select", in any letter case. The
							// first six characters, expected to be CREATE, are replaced with
							// ALTER, and the GSAccess call goes just before that final select.
							// Example: "CREATE PROC RCActivitySelect @parm1 ..., @parm2 ... AS
							// SELECT * FROM T" becomes "ALTER PROC RCActivitySelect @parm1 ...,
							// @parm2 ... AS  exec GSAccess @parm1, @parm2 SELECT * FROM T".
							int selector = fulltext.ToLower().LastIndexOf("select");
							string mysql = fulltext.Substring(0, selector);
							string part2 = fulltext.Substring(selector);
							string keystoadd = " exec GSAccess @parm1, @parm2 ";
							mysql = mysql.Remove(0, 6);
							mysql = "ALTER" + mysql;
							com.CommandText = mysql + keystoadd + part2; ;
							com.ExecuteNonQuery();
						}
					}
						
					
					}
					}
			} 
			catch(Exception ex)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Error creating GSAccess on SysDbs", ex);
			}
		}


		/// <summary>
		/// Next on pansql does two jobs, chosen by which group box is visible. On the credential
		/// sub-page it validates the login, saves the credential file, fills sysdbs and moves to
		/// the SQL sub-page; on failure it shows the message and stays. On the SQL sub-page it
		/// applies the embedded scripts to company databases and the screen and menu records to
		/// system databases, then sets finished and closes. The outer catch only logs, and the
		/// finally block always restores the cursor.
		/// </summary>
		private void b3Next_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				if (gbCredSlide.Visible)
				{
					string retval = ValidateAdminCredentials();
					if (retval == "")
					{
						SaveThemeDotDat();
						SetSysDBsList();
						SQLSlide();
					}
					else
						Syvetix.GSUtils.VisualUtils.ShowInfo(retval, "Invalid Admin Credentials");

					return;
				}
				else
				{

					this.Cursor = Cursors.WaitCursor;

					Assembly currentAssem = Assembly.GetExecutingAssembly();
					Stream sqlversionstream = currentAssem.GetManifestResourceStream("ZCustomInstaller.gsScripts.sql");
					// A missing resource shows a message and then throws. The outer catch logs it,
					// and the wizard stays on the SQL page.
					if (sqlversionstream == null)
					{
						MessageBox.Show("The installer was unable to locate an internal file necessary for installation to continue.  Please obtain a new installer and try again.", "Installer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						throw new Exception("Could not find embedded SQL file");
					}
					ArrayList gssql = new ArrayList();

					using (StreamReader streamread = new StreamReader(sqlversionstream))
					{
						string str;
						string buildsql = string.Empty;
						while ((str = streamread.ReadLine()) != null)
						{
							// Lines starting with GO end a batch and are not kept. A batch is sent
							// only when a GO line follows it, so text after the final GO is not
							// collected. Example: "A\nGO\nB\nGO" gives the two batches "A\n" and
							// "B\n".
							if (str.StartsWith("GO"))
							{
								gssql.Add(buildsql);
								buildsql = string.Empty;
							}

							else
								buildsql += str + "\n";
						}
					}

					Syvetix.GSUtils.Logger.WriteToLog("Applying SQL to databases...");

					try
					{
						string constring = "Data Source=" + cboxServers.Text + ";Integrated Security=no;Connect Timeout=360;Initial Catalog=master;User Id=" + txtUserID.Text + ";Password=" + txtPassword.Text + ";"; // sa or sample password
						using (SqlConnection ocon = new SqlConnection())
						{
							ocon.ConnectionString = constring;
							ocon.Open();
							
							using (SqlCommand com = new SqlCommand())
							{
								com.CommandTimeout = 360;

								const string selectSql = @"SELECT name FROM sysdatabases";
								DataTable dtDatabases = new DataTable();
								SqlDataAdapter datadapter = new SqlDataAdapter(selectSql, ocon);
								datadapter.Fill(dtDatabases);
								datadapter.Dispose();

								com.Connection = ocon;
								com.CommandType = CommandType.Text;

								// Every database on the server is checked. A database that cannot
								// be entered asks the user whether to go on. No stops the loop,
								// but the method still sets finished and closes the form below.
								foreach (DataRow datarow in dtDatabases.Rows)
								{
									try
									{
										ocon.ChangeDatabase(datarow[0].ToString());
									}
									catch (Exception)
									{
										if (MessageBox.Show("There was an error applying the SQL scripts to the database named " + datarow[0].ToString() + ". Would you like to continue applying the scripts to any other Solomon databases?", "Error apply SQL scripts.", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
											break;

										continue;
									}
									com.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME = 'UserAccessRights'";
									int reccnt = (int)com.ExecuteScalar();
									// A database counts as a system database when exactly one
									// UserAccessRights routine exists. The same test is used in
									// SetSysDBsList.
									int sysdb = reccnt==1?1:0;

									com.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME= 'vs_access'"; 

									// companies have the table: vs_access 
									int company = (int)com.ExecuteScalar();
									// A database with exactly one vs_access table is treated as a
									// company database and gets every script batch. A database can
									// pass both this test and the system test.
									if (company ==1 ) {
										Syvetix.GSUtils.Logger.WriteToLog(string.Format("Trying to run install script against company db: {0}",ocon.Database));
										if (!RunSQL(ocon, gssql))
										{
											if (MessageBox.Show("There was an error applying the SQL scripts to the database named " + ocon.Database + ".  Would you like to continue applying the scripts to any other Solomon databases?", "Error apply SQL scripts.", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
												break;
										}
									}
									
									if (sysdb > 0)
									{
										Syvetix.GSUtils.Logger.WriteToLog(string.Format("Trying to run install script against system db: {0}",ocon.Database));

										// Whether the Screen table has a MenuItem column chooses
										// between the newer and the older menu layout below.
										com.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'MenuItem' AND TABLE_NAME = 'Screen'";
										try
										{
											if ((int)com.ExecuteScalar() == 1)
											{
												//before we do anything, lets add our user database entry.
												com.CommandText = "select count(*) from UserRec WHERE UserId = 'SYVETIX' and RecType = 'G'";
												bool grpexists = (int)com.ExecuteScalar() > 0;

												com.CommandText = "SELECT COUNT(*) FROM Screen where NUMBER = 'GSSOLLI'";
												bool hasscreen = (int)com.ExecuteScalar() > 0;

												Syvetix.GSUtils.Logger.WriteToLog("Adding Menu Item to newer version of SL");
												//SL 6 menu changes.  MenuItem field.
												com.CommandType = CommandType.Text;
												// The screen row is added with MenuItem 'N' when it
												// is absent, or updated to 'N' when it already
												// exists.
												if (!hasscreen)
												{
													com.CommandText = "INSERT INTO Screen(MenuItem, Module, [Name], Number, ScreenType) "
														+ "SELECT 'N', 'PR', 'Syvetix Center', 'GSSOLLI', 'S' "
														+ "WHERE NOT EXISTS(SELECT * FROM Screen WHERE Number='GSSOLLI')";
													com.ExecuteNonQuery();
												}
												else
												{
													com.CommandText = "UPDATE Screen set MenuItem = 'N' where Number = 'GSSOLLI'";
													com.ExecuteNonQuery();
												}
												// Errors in this block are only logged. They do not
												// ask the user, and the database loop goes on.
												try{
													if (!grpexists){
														// GenerateUserRecInsert changes com.CommandText
														// itself, and the result is assigned back before
														// running.
														com.CommandText = GenerateUserRecInsert(com);
														com.ExecuteNonQuery();
													}
														// remove any existing Syvetix Center menu entries - restore defaults on uninstall
													com.CommandText = "DELETE FROM SLMenuItem where Owner = 'SYVETIX' and Ownertype = 'R'";
													com.ExecuteNonQuery();
													// The seven rows form one tree. A group row sits at
													// level 1. Under it are two module entries at level
													// 2, each with a Processes category at level 3 and
													// an application entry at level 4 that launches
													// GSSOLLI.exe. Display sequences run from 1 to 7.
													com.CommandText = "insert  SLMenuItem (categoryname,createdby,createdname,createdtype,data,displaycolumn,displaylevel,displaysequence,groupname,iconpath,iconpathlarge,modulename,owner,ownertype,sharedsetting,sharedvalue)  values( '', 'SYVETIX', 'Financial', 'G', 'Financial', 0, 1, 1, 'Financial', 'DEFAULT_ICON_FINANCIALS', 'DEFAULT_ICON_FINANCIALS', '', 'SYVETIX', 'R', 0, '')";
													com.ExecuteNonQuery();
													com.CommandText = "insert  SLMenuItem (categoryname,createdby,createdname,createdtype,data,displaycolumn,displaylevel,displaysequence,groupname,iconpath,iconpathlarge,modulename,owner,ownertype,sharedsetting,sharedvalue)  values( '', 'SYVETIX', 'Payroll', 'M', '', 0, 2, 2, 'Financial', '', '', 'Payroll', 'SYVETIX', 'R', 0, '')";
													com.ExecuteNonQuery();
													com.CommandText = "insert  SLMenuItem (categoryname,createdby,createdname,createdtype,data,displaycolumn,displaylevel,displaysequence,groupname,iconpath,iconpathlarge,modulename,owner,ownertype,sharedsetting,sharedvalue)  values( 'Processes', 'SYVETIX', 'Processes', 'C', 'Transaction processing and posting', 0, 3, 3, 'Financial', 'DEFAULT_ICON_PROCESSES', 'DEFAULT_ICON_PROCESSES', 'Payroll', 'SYVETIX', 'R', 0, '')";
													com.ExecuteNonQuery();
													com.CommandText = "insert  SLMenuItem (categoryname,createdby,createdname,createdtype,data,displaycolumn,displaylevel,displaysequence,groupname,iconpath,iconpathlarge,modulename,owner,ownertype,sharedsetting,sharedvalue)  values( 'Processes', 'SYVETIX', 'Syvetix Center', 'A', 'GSSOLLI~GSSOLLI.exe \"True\"~S', 0, 4, 4, 'Financial', '', '', 'Payroll', 'SYVETIX', 'R', 0, '')";
													com.ExecuteNonQuery();
													com.CommandText = "insert  SLMenuItem (categoryname,createdby,createdname,createdtype,data,displaycolumn,displaylevel,displaysequence,groupname,iconpath,iconpathlarge,modulename,owner,ownertype,sharedsetting,sharedvalue)  values( '', 'SYVETIX', 'Accounts Payable', 'M', '', 0, 2, 5, 'Financial', '', '', 'Accounts Payable', 'SYVETIX', 'R', 0, '')";
													com.ExecuteNonQuery();
													com.CommandText = "insert  SLMenuItem (categoryname,createdby,createdname,createdtype,data,displaycolumn,displaylevel,displaysequence,groupname,iconpath,iconpathlarge,modulename,owner,ownertype,sharedsetting,sharedvalue)  values( 'Processes', 'SYVETIX', 'Processes', 'C', 'Transaction processing and posting', 0, 3, 6, 'Financial', 'DEFAULT_ICON_PROCESSES', 'DEFAULT_ICON_PROCESSES', 'Accounts Payable', 'SYVETIX', 'R', 0, '')";
													com.ExecuteNonQuery();
													com.CommandText = "insert  SLMenuItem (categoryname,createdby,createdname,createdtype,data,displaycolumn,displaylevel,displaysequence,groupname,iconpath,iconpathlarge,modulename,owner,ownertype,sharedsetting,sharedvalue)  values( 'Processes', 'SYVETIX', 'Syvetix Center', 'A', 'GSSOLLI~GSSOLLI.exe \"True\"~S', 0, 4, 7, 'Financial', '', '', 'Accounts Payable', 'SYVETIX', 'R', 0, '')";
													com.ExecuteNonQuery();

														//invalidate only Syvetix
													com.CommandText = "exec InvalidateUsersMenu 'SYVETIX'";
													com.ExecuteNonQuery();

													// Access rights are rebuilt only when this run added
													// the screen row.
													if (!hasscreen)
													{
														com.CommandText = "RebuildAccessDetRights";
														com.CommandType = CommandType.StoredProcedure;
														com.ExecuteNonQuery();
													}
												}catch(Exception ex){
													Syvetix.GSUtils.Logger.WriteToLog("There was a problem trying to insert our user group and do menu item work in SL.  This is probably related to a new column in UserRec we dont know about yet.",ex);
												}
												// The command is reused for the next database's text
												// queries. This resets the StoredProcedure type set
												// for RebuildAccessDetRights.
												com.CommandType = CommandType.Text;
											}
											else
											{
												Syvetix.GSUtils.Logger.WriteToLog("Adding Menu Item to older version of SL");
												// SL 5 and below
												com.CommandText = "INSERT INTO Screen(Module, [Name], Number, ScreenType) "
													+ "SELECT 'PR', 'Syvetix Center', 'GSSOLLI', 'S' "
													+ "WHERE NOT EXISTS(SELECT * FROM Screen WHERE Number='GSSOLLI')";
												com.ExecuteNonQuery();
												// Grants view-only rights on the screen to every
												// user record of type 'U', for all companies
												// ('[ALL]'). The NOT EXISTS check keeps users who
												// already have a row from getting a second one.
												com.CommandText = "INSERT INTO AccessDetRights(CompanyID, DatabaseName, DeleteRights, InitRights, InsertRights, RecType, ScreenNumber, UpdateRights, UserId, ViewRights) "
													+ "SELECT '[ALL]', '', 0, 0, 0, 'U', 'GSSOLLI', 0, UserId, 1 "
													+ "FROM UserRec ur "
													+ "WHERE ur.RecType='U' "
													+ " AND NOT EXISTS(SELECT * FROM AccessDetRights adr2 WHERE adr2.CompanyID='[ALL]' AND adr2.RecType='U' AND adr2.ScreenNumber='GSSOLLI' AND adr2.UserId=ur.UserId)";
												com.ExecuteNonQuery();
											}
											
										}
										catch (Exception ex)
										{
											Syvetix.GSUtils.Logger.WriteToLog("Error adding menu items to system database.", ex);

											if (MessageBox.Show("There was an error applying the SQL scripts to SYSTEM db: " + ocon.Database + ".  Would you like to continue applying the scripts to any other Solomon databases?", "Error apply SQL scripts.", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
												break;
										}

									}	
								}
							}
						}
					}
					catch (Exception f)
					{
						// this should never happen since the install shuldn't be able to proceed past sql credentials screen
						Syvetix.GSUtils.Logger.WriteToLog("Error applying SQL", f);
						f.ToString();
						this.Cursor = Cursors.Default;
						MessageBox.Show("There was an unexpected error connecting to the SQL server.  Please ensure your password is correct and try again.", "Connection Error");
						return;
					}

					// Reached after every database has been visited or after the user chose to
					// stop. Only the connection failure caught just above leaves finished false.
					finished = true;

					OnOurWayOut();
					this.Close();

					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception ie)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Error with admin cred page. Unable to move on..", ie);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		

		/// <summary>
		/// Builds an INSERT for UserRec that supplies every column. RecType, UserId and UserName
		/// are preset; each other column gets a default for its type. Example: an int column gets
		/// 0, a char column gets '', and a datetime column gets '1900-1-1'. Keys are checked in
		/// lower case and as given, so a column named UserId does not override the preset userid.
		/// This check also drops a column that the key-usage join returns more than once.
		/// </summary>
		private string GenerateUserRecInsert(SqlCommand com){

			Hashtable ht = new Hashtable();
			
			// add the defaults for injecting the UserRec in each of the solomon databases
			ht.Add("rectype", "'G'");
			ht.Add("userid", "'SYVETIX'");
			ht.Add("username", "'Syvetix Group'");

			// setup default values generating insert user record sql
			 
				// default value for each column type
			com.CommandText = @"SELECT c.TABLE_NAME AS TableName
       ,c.COLUMN_NAME AS ColumnName
       ,c.ORDINAL_POSITION AS OrdinalPosition
       ,CASE DATA_TYPE
              WHEN 'int'
                     THEN '0'
              WHEN 'varchar'
                     THEN ''
              WHEN 'datetime'
                     THEN '1900-1-1'
              WHEN 'char'
                     THEN ''
              WHEN 'bit'
                     THEN '0'
              WHEN 'decimal'
                     THEN '0'
              WHEN 'numeric'
                     THEN '0'              
              WHEN 'smallint'
                     THEN '0'
              WHEN 'float'
                     THEN '0'
              WHEN 'smalldatetime'
                     THEN '1900-1-1'
              ELSE ''
              END AS DefaultValue
       ,CASE DATA_TYPE
              WHEN 'char'
                     THEN 'string'
              WHEN 'varchar'
                     THEN 'string'
              WHEN 'bit'
                     THEN 'bool'
              WHEN 'numeric'
                     THEN 'decimal'
              WHEN 'bigint'
                     THEN 'int'
              WHEN 'smallint'
                     THEN 'int'
              WHEN 'float'
                     THEN 'decimal'
              WHEN 'smalldatetime'
                     THEN 'datetime'
              ELSE DATA_TYPE
              END AS DataType
       ,CASE IS_NULLABLE
              WHEN 'YES'
                     THEN 'true'
              ELSE 'false'         
              END AS IsNullable
       ,CASE 
              WHEN k.COLUMN_NAME IS NULL
                     THEN 'false'
              ELSE 'true'
              END AS IsKey
FROM INFORMATION_SCHEMA.COLUMNS c
JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_NAME = c.TABLE_NAME
LEFT JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k ON k.TABLE_NAME = t.TABLE_NAME
       AND k.COLUMN_NAME = c.COLUMN_NAME
WHERE t.TABLE_TYPE = 'BASE TABLE'
-- AND t.TABLE_NAME in ({Insert TABLES YOU CARE ABOUT HERE}
       AND t.TABLE_SCHEMA = 'dbo'
       AND c.TABLE_SCHEMA = 'dbo'
       AND c.DATA_TYPE <> 'timestamp'
       AND t.TABLE_NAME = 'UserRec'";
			using(SqlDataReader dr = com.ExecuteReader()){
				while(dr.Read()){
					ZCustomInstaller.ColumnInfo ci = new ZCustomInstaller.ColumnInfo((GSSqlDataReader) dr);
					if (!ht.ContainsKey(ci.name.ToLower()) && !ht.ContainsKey(ci.name)){
						string value = ci.defaultValue;
						// The query maps char and varchar to 'string' and smalldatetime to
						// 'datetime', so exactly those values receive quotes. Numeric defaults
						// stay bare.
						if (ci.dataType == "string" || ci.dataType=="datetime")
							value = "'" + value + "'";
						ht.Add(ci.name, value);
					}
				}
			}
			// A Hashtable enumerates Keys and Values in the same order, so each column name lines
			// up with its value in the two joined lists.
			string[] cols = new string[ht.Keys.Count];
			ht.Keys.CopyTo(cols, 0);
			string[] vals = new string[ht.Values.Count];
			ht.Values.CopyTo(vals, 0);
			string retstr = string.Format("Insert Userrec ({0}) values ({1})", string.Join(",", cols), string.Join(",", vals));
			return retstr;
		}


		/// <summary>
		/// Runs each batch in order on the connection's current database and moves the progress bar
		/// before each one. The first failure logs the failing batch and returns false, and the
		/// remaining batches are skipped. Batches that already ran stay applied, because no
		/// transaction wraps them.
		/// </summary>
		private bool RunSQL(SqlConnection con, ArrayList sqltorun)
		{
			string linenum="";
			try
			{
				// The maximum equals the batch count, so the bar is full after the last batch
				// starts.
				sqlprog.Maximum = sqltorun.Count;
				sqlprog.Value = 0;
	
				using (SqlCommand sc = new SqlCommand())
				{
					sc.Connection = con;
					sc.CommandType = CommandType.Text;
					if (con.State != ConnectionState.Open)
						con.Open();
					foreach (string s in sqltorun)
					{
						linenum = s;
						sqlprog.Increment(1);
						sc.CommandText = s;
						sc.ExecuteNonQuery();
					}
				}
			}
			catch (Exception sqle)
			{
				Syvetix.GSUtils.Logger.WriteToLog("Error executing single SQL line.\r\n" + linenum , sqle);
				return false;
			}

			return true;
		}

		private void b1quit_Click(object sender, System.EventArgs e)
		{
			OnOurWayOut();

			this.Close();
		}

		private void agree_CheckedChanged(object sender, System.EventArgs e)
		{
			b1next.Enabled = agree.Checked;
		}

		private void b1next_Click(object sender, System.EventArgs e)
		{
			SolSlide();
		}

		/// <summary>
		/// Back on the SL list page returns to the license page, which reloads the license text.
		/// </summary>
		private void bBack_Click(object sender, System.EventArgs e)
		{
			EULASlide();
		}

		/// <summary>
		/// Ends the wizard with finished set but without running any SQL. Any credential file and
		/// system-database list built on the credential step remain as they were.
		/// </summary>
		private void b3Skip_Click(object sender, System.EventArgs e)
		{
			finished = true;

			OnOurWayOut();
			this.Close();
		}

		private void cboxServers_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
		}

		private void gbSqlSlide_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void label4_Click(object sender, System.EventArgs e)
		{
		
		}

		private void label5_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Typing a server name, not only picking one, enables Next on the credential sub-page.
		/// </summary>
		private void cboxServers_TextChanged(object sender, System.EventArgs e)
		{
			b3Finish.Enabled = true;
		}

	}
}
