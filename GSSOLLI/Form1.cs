/*
 * Collects SQL Server admin credentials and finds the SL system databases on that server, meaning
 * any database holding one UserAccessRights routine, together with their companies. It then starts
 * the Center executable in a new AppDomain for the chosen company. In the manual path, Get
 * Companies fills the list and Select Company launches with the typed values. When the first
 * argument contains "true", Form1_Load instead reads stored credentials, checks for sysadmin
 * rights, works out the company from a NAVPATH argument or from the newest Access row of a briefly
 * started SL screen, and calls btnSelect_Click with a null sender. The credential fields,
 * systemDBs and slUser/slCompany are shared by all steps; systemDBs is filled on demand by
 * ListCompanies, so credentials must be set before any database method runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Syvetix;
using Syvetix.GSUtils;
using System.Data.SqlClient;

namespace SolomonCenterLogin
{
    /// <summary>
    /// Login window and launcher in one; Main below makes it the application entry point as well.
    /// </summary>
    public class Form1 : Form
    {
        private TextBox txtServer;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnGetCompanies;
        private ListBox listCompanies;
        private Button btnSelect;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox txtSLUserName;
        private Container components;
        /// <summary>
        /// Names of the databases in which exactly one routine named UserAccessRights exists.
        /// ListCompanies fills it, and several lookups call ListCompanies(null) first when it is
        /// still empty.
        /// </summary>
        private List<string> systemDBs = new List<string>();
        /// <summary>
        /// Server, admin login and password used by every connection string. They come from the
        /// text boxes, from wintheme.dat in GetThemeDotDatInfo, or from CreateConnectionString when
        /// all three are still empty.
        /// </summary>
        private string slServer = "";
        private string adminUser = "";
        private string adminPass = "";
        /// <summary>
        /// XML file under GSCCorePath that holds the stored server, admin user and password;
        /// SaveThemeDotDat writes a file of the same name.
        /// </summary>
        private string adminCredFile = @"wintheme.dat";
        /// <summary>
        /// SL user id found by watching the Access table. It stays empty when the company came from
        /// the NAVPATH name instead.
        /// </summary>
        private string slUser = "";
        /// <summary>
        /// Company name cut out of the NAVPATH argument by the constructor; empty when no such
        /// argument was given.
        /// </summary>
        private string slCompanyName = "";
        /// <summary>
        /// True when the first argument contains "true". It switches Form1_Load to the automatic
        /// path, which never waits for the form's buttons.
        /// </summary>
        private bool launchedFromSL = false;
        /// <summary>
        /// Company chosen without the list box; btnSelect_Click reads it when called with a null
        /// sender.
        /// </summary>
        private SLCompanyInfo slCompany = null;
        private string[] args;

        /// <summary>
        /// System database, application database and company id of one SL company, as returned by
        /// the lookup methods.
        /// </summary>
        public class SLCompanyInfo
        {
            public string SysDB;
            public string AppDB;
            public string CompanyID;
            public override string ToString()
            {
                // Formats the three values for log lines, e.g.
                // "SysDB:SYS1,AppDB:APP1,CompanyID:0010".
                return String.Format("SysDB:{0},AppDB:{1},CompanyID:{2}", SysDB, AppDB, CompanyID);
            }
        }

        /// <summary>
        /// Leaves launchedFromSL false, so Load shows only the manual form.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for when the user calls from Solomon, input args
        /// </summary>
        /// <param name="args"></param>
        public Form1(string[] args)
        {
            //most of us will run this app off the licensing server so we need to 
            //make sure the assembly has this permission.  only needed on vs2008 and above
            SecurityZone zone = SecurityZone.Intranet;
            // The Intranet zone identity is demanded before any argument is read, so a failing
            // demand throws out of the constructor and the form is never built.
            PermissionSet PermSet = new PermissionSet(PermissionState.None);
            PermSet.AddPermission(new ZoneIdentityPermission(zone));
            PermSet.Demand();


            this.args = args;
            if (args != null)
            {
                // Joins the count and all arguments, with single spaces, so the NAVPATH marker is
                // found even when its value was split into several arguments. Example: {"True",
                // "[NAVIGATION]NAVPATH='Main", "Co\Payroll'"} gives "3 args\r\n True
                // [NAVIGATION]NAVPATH='Main Co\Payroll'".
                string allargs = args.Length + " args\r\n";

                foreach (string s in args)
                {
                    allargs += " " + s;
                }

                string navpath = "[NAVIGATION]NAVPATH='";
                // The marker is matched on an upper-cased copy, so any letter case works. The
                // index found there is applied to the original text, so the company name keeps its
                // own case.
                if (allargs.ToUpper().Contains(navpath))
                {
                    // Keeps the text after the marker and then cuts at the first backslash, so the
                    // example becomes "Main Co". The argument is expected to carry a backslash
                    // after the name.
                    allargs = allargs.Substring(allargs.ToUpper().IndexOf(navpath) + navpath.Length);
                    allargs = allargs.Remove(allargs.IndexOf(@"\"));
                    slCompanyName = allargs;
                }
            }

            //Look at the first arg. If it is "True" then that means we are launching from SL and will need to not show the login window.
            if (this.args != null && this.args.Length > 0)
            {
                // Case-insensitive substring test on the first argument only, so "True" and "TRUE"
                // both pick the automatic path; any other first argument keeps the manual form.
                launchedFromSL = args[0].ToString().ToLower().Contains("true");
            }

            // Runs after the fields are set, because the Load handler wired here reads
            // launchedFromSL and slCompanyName.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
              components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.txtServer = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnGetCompanies = new System.Windows.Forms.Button();
            this.listCompanies = new System.Windows.Forms.ListBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSLUserName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(120, 48);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(144, 20);
            this.txtServer.TabIndex = 0;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(120, 74);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(144, 20);
            this.txtUsername.TabIndex = 1;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(120, 100);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(144, 20);
            this.txtPassword.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Server Name";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Password";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "User Name";
            // 
            // btnGetCompanies
            // 
            this.btnGetCompanies.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnGetCompanies.Location = new System.Drawing.Point(160, 152);
            this.btnGetCompanies.Name = "btnGetCompanies";
            this.btnGetCompanies.Size = new System.Drawing.Size(104, 23);
            this.btnGetCompanies.TabIndex = 6;
            this.btnGetCompanies.Text = "Get Companies";
            this.btnGetCompanies.Click += new System.EventHandler(this.btnGetCompanies_Click);
            // 
            // listCompanies
            // 
            this.listCompanies.Location = new System.Drawing.Point(306, 48);
            this.listCompanies.Name = "listCompanies";
            this.listCompanies.Size = new System.Drawing.Size(256, 95);
            this.listCompanies.TabIndex = 7;
            this.listCompanies.SelectedIndexChanged += new System.EventHandler(this.listCompanies_SelectedIndexChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelect.Location = new System.Drawing.Point(458, 152);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(104, 23);
            this.btnSelect.TabIndex = 8;
            this.btnSelect.Text = "Select Company";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(256, 32);
            this.label4.TabIndex = 9;
            this.label4.Text = "Complete the information below and press \'Get Companies\'.";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(306, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(256, 40);
            this.label5.TabIndex = 10;
            this.label5.Text = "Select the company that you are currently logged into Solomon with and click \'Sel" +
                "ect Company\'";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 127);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "SL User Name";
            // 
            // txtSLUserName
            // 
            this.txtSLUserName.Location = new System.Drawing.Point(120, 124);
            this.txtSLUserName.Name = "txtSLUserName";
            this.txtSLUserName.Size = new System.Drawing.Size(144, 20);
            this.txtSLUserName.TabIndex = 11;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(573, 182);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSLUserName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.listCompanies);
            this.Controls.Add(this.btnGetCompanies);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.txtServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Syvetix Center Logon";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Always passes the arguments, so every start goes through the argument-parsing
            // constructor.
            Application.Run(new Form1(args));
        }

        /// <summary>
        /// First manual step. It remembers the typed server and user, copies the typed credentials
        /// into the shared fields and fills the company list; the list and the Select button are
        /// enabled only after the list loads.
        /// </summary>
        private void btnGetCompanies_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The settings keep trimmed values while the connection uses the untrimmed text,
                // so spaces typed around a value still reach SQL Server.
                SolomonCenterLogin.Properties.Settings.Default.LastUsedServerName = txtServer.Text.Trim();
                SolomonCenterLogin.Properties.Settings.Default.LastUsedUserName = txtUsername.Text.Trim();
                SolomonCenterLogin.Properties.Settings.Default.Save();
                //the typed credentials, also when they are retyped after a failed try
                slServer = txtServer.Text;
                adminUser = txtUsername.Text;
                adminPass = txtPassword.Text;
                string CONSTR = CreateConnectionString();

                try
                {

                    ListCompanies(CONSTR);
                }
                catch (Exception err)
                {
                    // Any failure while listing, such as wrong credentials, returns here and
                    // leaves the list and the Select button in their previous state.
                    Logger.WriteToLog("Error listing SL Companies", err);
                    MessageBox.Show("There was an error listing your companies in solomon. " +
                        "Error Message:" + err.Message, "Error Listing Companies",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Clearing the selection and disabling Select forces a fresh pick after each
                // reload; listCompanies_SelectedIndexChanged enables the button again.
                listCompanies.Enabled = true;
                listCompanies.SelectedIndex = -1;
                btnSelect.Enabled = false;



            }
            catch { }
            finally
            {
                // The empty catch above swallows errors raised outside ListCompanies, such as a
                // failing settings save; the cursor is restored in every case.
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Same values as CreateConnectionString, but with a 3-second timeout and without the
        /// text-box fallback. Only VerifyAdminCreds uses it, so a wrong server or login fails
        /// quickly.
        /// </summary>
        private string CreateConnectionStringWith3SecondTimeout()
        {

            string s = String.Format(
            "Data Source={0};Initial Catalog=master;User Id=\"{1}\";Password=\"{2}\";Connection Timeout=3", slServer, adminUser, adminPass);

            return s;

        }
        /// <summary>
        /// Connection string for master with a 45-second timeout; callers move to other databases
        /// afterwards with ChangeDatabase. The text boxes are read only when server, user and
        /// password are all empty, so a single stored value keeps the other two as they stand, even
        /// when they are empty.
        /// </summary>
        private string CreateConnectionString()
        {

            if (string.IsNullOrEmpty(slServer) && string.IsNullOrEmpty(adminUser) && string.IsNullOrEmpty(adminPass))
            {
                slServer = txtServer.Text;
                adminUser = txtUsername.Text;
                adminPass = txtPassword.Text;
            }
            string s = String.Format(
            "Data Source={0};Initial Catalog=master;User Id=\"{1}\";Password=\"{2}\";Connection Timeout=45", slServer, adminUser, adminPass);

            return s;

        }

        /// <summary>
        /// Lists every database on the server except the five names below. It keeps those with
        /// exactly one UserAccessRights routine as system databases and adds each row of their
        /// Company table to the list box as a company id and database name pair.
        /// </summary>
        private void ListCompanies(Object oconstr)
        {

            // Cleared on every call so that a new server's databases replace the old ones; the
            // list box items are not cleared here.
            systemDBs.Clear();

            //selecting all the database names that exist on the server
            string CONSTR = CreateConnectionString();

            // "not like" without wildcards matches whole names, so only these five names are left
            // out.
            string q = "select name\n";
            q += "\tfrom master.dbo.sysdatabases mdb\n";
            q += "\twhere mdb.name not like 'master'\n";
            q += "\tand mdb.name not like 'model'\n";
            q += "\tand mdb.name not like 'tempdb'\n";
            q += "\tand mdb.name not like 'Northwind'\n";
            q += "\tand mdb.name not like 'pubs'\n";

            using (SqlConnection con = new SqlConnection(CONSTR))
            {

                con.ConnectionString = CONSTR;
                // One open connection serves every database, switching between them with
                // ChangeDatabase.
                con.Open();
                using (SqlCommand cmd = new SqlCommand())
                {
                    DataTable dt = new DataTable();
                    SqlDataAdapter da = new SqlDataAdapter(q, con);

                    // The adapter reads all names before the loop starts, so the same connection
                    // is free for the per-database commands.
                    da.Fill(dt);
                    da.Dispose();
                    cmd.Connection = con;
                    cmd.CommandType = CommandType.Text;

                    LogDataTable(dt, "Found Databases", "Row Count: " + dt.Rows.Count);

                    foreach (DataRow r in dt.Rows)
                    {

                        try
                        {
                            // A database this login cannot enter, for example one that is offline,
                            // is logged and skipped.
                            con.ChangeDatabase(r[0].ToString());
                        }
                        catch (Exception err)
                        {
                            Logger.WriteToLog("Error changing to database " + r[0].ToString(), err);
                            continue;
                        }

                        // Reset on every pass because the Company query below overwrote
                        // CommandText in the previous iteration.
                        cmd.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME = 'UserAccessRights'";

                        try
                        {
                            //does this routine exist
                            int r1 = (int)cmd.ExecuteScalar();
                            // Exactly one match marks a system database; zero or any other count
                            // skips it.
                            if (r1 == 1)
                            {
                                //add this database to the master list
                                string newDB = r[0].ToString().Trim();
                                // Stores the trimmed name and keeps each name once.
                                if (!systemDBs.Contains(newDB))
                                    systemDBs.Add(newDB);

                                cmd.CommandText = "SELECT DISTINCT CpnyID, DatabaseName FROM Company";
                                
                                Logger.WriteToLog("Getting a list of Solomon app db from sysdatabase: " + r[0].ToString());
                                // The reader is disposed before the next ExecuteScalar on this
                                // connection, because the connection can hold only one open reader
                                // at a time.
                                using (SqlDataReader reader = cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        // The company id becomes the item's name and the
                                        // application database its value; btnSelect_Click later
                                        // reads them as cid and the database.
                                        ListItem item = new ListItem(reader.GetString(0).Trim(), reader.GetString(1).Trim());
                                        Logger.WriteToLog("Company found (Access--Company): id: " + reader.GetString(0).Trim()  + " dbName: " + reader.GetString(1).Trim());

                                        // Skips an item already shown; this matters because the
                                        // list keeps earlier entries across calls. Whether two
                                        // items count as equal depends on ListItem's equality.
                                        if (listCompanies.Items.Contains(item) == false)
                                        {
                                            listCompanies.Items.Add(new ListItem(reader.GetString(0).Trim(), reader.GetString(1).Trim()));
                                            Logger.WriteToLog("(id, db) was added to list... (" + reader.GetString(0).Trim() 
                                                + "," + reader.GetString(1).Trim() + ")");
                                        }
                                    }

                                    // HasRows still reports the result after all rows were read,
                                    // so an empty Company table is only logged.
                                    if (!reader.HasRows)
                                    {
                                        Logger.WriteToLog("Zero rows found from Access. Setting empty flag to true.");
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            // Any failure here, such as a missing Company table, ends the work on
                            // that database, but a name already added to systemDBs stays there.
                            Logger.WriteToLog("Error getting system database information for " + r[0].ToString(), err);
                            continue;
                        }

                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Records the chosen company in the given database's gsOptions table. All 'CurrentCompany'
        /// rows are removed, and one new row holds the company id and a user name.
        /// </summary>
        private void UpdateGSOptionsWithCompanyAndUserID(string companyID, string database)
        {
            //get user: the typed SL user, else the one found from SL, default to NetID if there is neither.


            string user = (txtSLUserName.Text.Trim().Length == 0 ? (string.IsNullOrEmpty(slUser) ? Environment.UserName : slUser) : txtSLUserName.Text.Trim());
            // Example: with the SL user box empty and slUser "USER1", USER1 is stored; with both
            // empty, the Windows account name from Environment.UserName is stored.
            Logger.WriteToLog("username = " +user);

            using (SqlConnection con = new SqlConnection(CreateConnectionString()))
            {
                con.Open();
                // database is the application database name, taken from ListItem.thevalue or from
                // slCompany.AppDB.
                con.ChangeDatabase(database);
                using (SqlCommand cmd = new SqlCommand("", con))
                {
                    // Removes the rows for every company and every user, so the table holds one
                    // current company at a time.
                    cmd.CommandText = "DELETE FROM gsOptions where [Name] = 'CurrentCompany'";
                    Logger.WriteToLog("Executing: " + cmd.CommandText);
                    cmd.ExecuteNonQuery();
                    // The INSERT names no columns, so gsOptions must have exactly these three
                    // columns in this order: company id, name, value.
                    cmd.CommandText = @"INSERT INTO gsOptions SELECT @companyId as CompanyId, 'CurrentCompany' as Name, @userName as ValueData";
                    // Null values are replaced by "", because a parameter whose value is null is
                    // not sent and the statement would fail.
                    cmd.Parameters.AddWithValue("@companyId", companyID ?? "");
                    cmd.Parameters.AddWithValue("@userName", user ?? "");
                    Logger.WriteToLog("Executing: " + cmd.CommandText);
                    cmd.ExecuteNonQuery();

                }
            }
        }

        /// <summary>
        /// We need to make sure that the UserAccessRights sp is updated.
        /// </summary>
        private void UpdateUserAccessRights()
        {
            // For each system database, makes sure the GSAccessVersions and GSAccessRec tables and
            // the GSAccess procedure exist, then patches RCActivitySelect so that it calls
            // GSAccess. A database whose procedure text already mentions GSAccess is not patched,
            // so running this again changes nothing.
            Logger.WriteToLog("Updating database for GSAccessRec");
            try
            {
                // Fills systemDBs on demand, using the shared credentials.
                if (systemDBs.Count == 0)
                    ListCompanies(null);

                using (SqlConnection con = new SqlConnection(CreateConnectionString()))
                {

                    con.Open();

                    foreach (string sdb in systemDBs)
                    {

                        Logger.WriteToLog("Opened con. Switching into:" + sdb);
                        con.ChangeDatabase(sdb);

                        // A new command for each database; the finally below disposes it even when
                        // a step throws.
                        SqlCommand cmd = new SqlCommand("", con);
                        // This try has no catch, so a failure in one database goes to the outer
                        // catch, and the remaining databases are not visited.
                        try
                        {
                            //verify GSAccessVersions exists, if not then create it
                            cmd.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GSAccessVersions'";
                            int checkGSAccessVersionsCreation = (int)cmd.ExecuteScalar();
                            // This table receives a copy of the old RCActivitySelect text before
                            // each rewrite below.
                            if (checkGSAccessVersionsCreation == 0)
                            {
                                //table doesn't exist. create it
                                cmd.CommandText = "CREATE TABLE dbo.GSAccessVersions ( SqlToUpdate varchar (1000) null, CreatedDate datetime null )";
                                cmd.ExecuteNonQuery();
                            }

                            //verify GSAccessRec exists, if not then create it too
                            cmd.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GSAccessRec'";
                            int check = (int)cmd.ExecuteScalar();
                            // The column widths match GSAccess's parameters, varchar(47) and
                            // varchar(10).
                            if (check == 0)
                            {
                                //table doesn't exist. create it
                                cmd.CommandText = "CREATE TABLE dbo.GSAccessRec ( UserID varchar (47) null, CompanyID varchar (10) null, CreatedDate datetime null )";

                                Logger.WriteToLog("Attempting to create table.");
                                
                                cmd.ExecuteNonQuery();
                            }

                            //see if the gsaccess procedure exists.  if not, create it.
                            cmd.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME = 'GSAccess'";
                            int check2 = (int)cmd.ExecuteScalar();
                            // GSAccess deletes the user's earlier row before inserting a new one,
                            // so GSAccessRec keeps one row per user with the latest company.
                            // GetSLCompanyInfo reads that row by joining on UserID.
                            if (check2 == 0)
                            {
                                cmd.CommandText =
                                "CREATE PROC dbo.GSAccess @parm1 varchar(47), @parm2 varchar(10) as "
                                + "BEGIN DELETE FROM GSAccessRec where UserID = @parm1; INSERT INTO GSAccessRec(UserID, CompanyID, CreatedDate) values (@parm1, @parm2, GETDATE()) END ";
                                Logger.WriteToLog("Attempting to create proc.");
                                cmd.ExecuteNonQuery();
                            }

                            //examine the current text of RCActivitySelect
                            cmd.CommandText = "sp_helptext 'RCActivitySelect'";

                            string currentrecords = "";

                            using (SqlDataReader reader = (SqlDataReader)cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // sp_helptext returns the procedure text across several rows;
                                    // they are joined with spaces into one string.
                                    currentrecords += reader.GetString(0) + " ";

                                }
                            }
                            Logger.WriteToLog("Building new string from RCActivitySelect.");

                            // Only procedures that do not yet mention GSAccess are patched, which
                            // keeps the patch to a single pass per database.
                            if (currentrecords.Contains("GSAccess") == false)
                            {
                                currentrecords = currentrecords.Trim(); //get rid of extra white space at the end or begining
                                //we have to update this procedure, save the current one 
                                //first and then when we update it, it has the chance to update again

                                cmd.CommandText = "INSERT INTO GSAccessVersions (SqlToUpdate, CreatedDate) values (@sqltoupdate, GETDATE())";
                                // The trimmed original is saved before the ALTER runs.
                                cmd.Parameters.AddWithValue("@sqltoupdate", currentrecords);

                                cmd.ExecuteNonQuery();

                                //clear the parameters.
                                cmd.Parameters.Clear();

                                //next need to update the procedure to collect our new data
                                //pull off the last select statement because it has parameters that may not have been passed in
                                int lastSelect = currentrecords.ToLower().LastIndexOf("select");
                                // Splits at the last "select", found on a lower-cased copy so any
                                // case matches. Example: "CREATE PROC dbo.RCActivitySelect @parm1
                                // varchar(47), @parm2 varchar(10) as SELECT * FROM T" splits just
                                // before "SELECT * FROM T".
                                string firstPart = currentrecords.Substring(0, lastSelect);
                                string secondPart = currentrecords.Substring(lastSelect);
                                // The call passes the procedure's own @parm1 and @parm2, so
                                // RCActivitySelect must declare both.
                                string ourGSAccess = " exec GSAccess @parm1, @parm2 ";
                                // Assumes the trimmed text starts with the six letters of CREATE
                                // and replaces them with ALTER, so the example becomes "ALTER PROC
                                // dbo.RCActivitySelect ... as  exec GSAccess @parm1, @parm2 SELECT
                                // * FROM T".
                                firstPart = firstPart.Remove(0, 6);
                                firstPart = "ALTER" + firstPart;

                                cmd.CommandText = firstPart + ourGSAccess + secondPart;

                                cmd.ExecuteNonQuery();
                            }
                        }
                        finally
                        {
                            if (cmd != null)
                            {
                                cmd.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, and the caller carries on.
                Logger.WriteToLog("Error when trying to UpdateUserAccessRights()", e);
            }
        }

        /// <summary>
        /// Writes the table to a new temporary file with SqlUtils.SaveTableToText, then copies that
        /// file's whole text into the log.
        /// </summary>
        private void LogDataTable(DataTable dt, string title, string desc)
        {
            string tPath = Path.GetTempFileName();
            SqlUtils.SaveTableToText(dt, tPath, title, desc);

            Logger.WriteToLog(File.ReadAllText(tPath));
        }

        private void listCompanies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables Select as soon as anything is picked; only a new Get Companies disables it
            // again.
            if (listCompanies.SelectedIndex != -1)
            {
                btnSelect.Enabled = true;
            }
        }

        /// <summary>
        /// Runs for both paths. The manual path only prefills the last server and user. The
        /// automatic path writes the Center location, loads and checks the stored admin credentials
        /// (prompting when they fail), finds the company, launches through btnSelect_Click(null,
        /// null) and closes the form.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Both stay disabled until Get Companies succeeds.
            listCompanies.Enabled = false;
            btnSelect.Enabled = false;
            Logger.StartLogging(Application.StartupPath + @"\TorlaBex.log", true);

            // A null writer means the log file could not be opened. Creating another file in the
            // same folder captures the exception text for the message that is shown.
            if (Logger.sw == null)
            {
                string err = "Can't create log file.";
                try
                {
                    File.Create(Application.StartupPath + @"\wontwrite.log");
                }
                catch (Exception ex)
                {
                    err += ex.ToString();
                }
                MessageBox.Show(err);
            }

            Logger.WriteToLog("I need my network path.. I'm going to write that path down in an xml file in the current users directory. App Startup is: " + Application.StartupPath);

            // Prefills the values saved by either button.
            txtUsername.Text = SolomonCenterLogin.Properties.Settings.Default.LastUsedUserName;
            txtServer.Text = SolomonCenterLogin.Properties.Settings.Default.LastUsedServerName;

            if (launchedFromSL)
            {
                WriteGSCLocation();

                // Fills server, admin user and password from wintheme.dat when that file exists.
                GetThemeDotDatInfo();

                bool showLoginForm = false;

                if (VerifyAdminCreds() == false)
                {
                    Logger.WriteToLog("Admin Creds were not resolved.  Showing prompt.");
                    // The prompt receives the server and user already known, which may be empty.
                    AdminCredsResolver userCompanyCredRez = new AdminCredsResolver(slServer, adminUser);
                    DialogResult dr = userCompanyCredRez.ShowDialog();
                    Logger.WriteToLog(String.Format("AdminCredsResolver dialog result: {0}", dr.ToString()));
                    if (dr == DialogResult.OK)
                    {
                        //the prompt accepted new credentials, read them back in
                        GetThemeDotDatInfo();
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        // Close does not end this method, so the second VerifyAdminCreds below
                        // still runs with the unchanged credentials.
                        Close();

                    }
                }

                // Checked again because the prompt may have replaced the stored credentials. If
                // this check fails, the form stays up for manual use unless Close was already
                // called.
                if (VerifyAdminCreds())
                {
                    Logger.WriteToLog("Admin Creds verified. Updating company info procs then Looking for User.");
                    // A company name from NAVPATH is tried first; it sets slCompany only when
                    // exactly one active company carries that name.
                    if (slCompanyName.Length > 0)
                        SetSLCompanyFromCommandLineArg();

                    if (slCompany != null)
                    {
                        // When the company is known from its name, user detection is skipped and
                        // slUser stays empty, so gsOptions gets the typed SL user or the Windows
                        // name.
                        btnSelect_Click(null, null);
                    }
                    else
                    {
                        // Runs the SL screen and watches the Access table to set slUser and
                        // slCompany.
                        SetSLUserAndCompany();

                        if (String.IsNullOrEmpty(slUser) || slCompany == null)
                        {
                            Logger.WriteToLog("Couldn't automatically get user/company info. Going to show login form.");
                            // Whatever was found is handed to the dialog; the strings stay empty
                            // when no company is known.
                            string companyID = String.Empty, appDB = String.Empty;
                            if (slCompany != null)
                            {
                                companyID = slCompany.CompanyID;
                                appDB = slCompany.AppDB;
                            }
                            UserCompanyCredsResolver userCompanyCredRez = new UserCompanyCredsResolver(slServer, adminUser, adminPass, slUser, appDB, companyID);
                            DialogResult ucd = userCompanyCredRez.ShowDialog();
                            if (ucd == DialogResult.OK)
                            {
                                showLoginForm = false;
                                // The dialog's ci becomes the company that btnSelect_Click
                                // launches.
                                slCompany = userCompanyCredRez.ci;
                            }
                            else
                            {
                                // Setting showLoginForm to true only stops the launch below; the
                                // form itself is closed.
                                showLoginForm = true;
                                Close();

                            }
                        }
                        //once we have a slUser and slCompany, we can try to start the GSC.
                        if (!showLoginForm)
                            btnSelect_Click(null, null);
                    }
                    // Closes after any automatic attempt, whether or not the Center was started.
                    Close();
                }
            }
        }

        private bool DoesUserHavePermissionsToSeeCompany()
        {
            try
            {
                // Delegates the check to Solomon.ValidateSLUserCompanyAccessLevel; a null
                // slCompany or any other error is logged and gives false.
                return Syvetix.GSUtils.Solomon.ValidateSLUserCompanyAccessLevel(CreateConnectionString(), slUser, slCompany.SysDB, slCompany.CompanyID);
            }
            catch (Exception err)
            {
                Logger.WriteToLog("Error while attempting to validate user access level to company.", err);
                return false;
            }
        }

        /// <summary>
        /// Finds the last company that GSAccess recorded for slUser. It walks the system databases
        /// in systemDBs order and returns the first match, or null when nothing matches or an error
        /// occurs.
        /// </summary>
        private SLCompanyInfo GetSLCompanyInfo()
        {
            Logger.WriteToLog("Beginning GetSLCompanyInfo().");
            try
            {
                if (systemDBs.Count == 0)
                    ListCompanies(null);

                using (SqlConnection con = new SqlConnection(CreateConnectionString()))
                {
                    con.Open();

                    foreach (string sdb in systemDBs)
                    {
                        try
                        {
                            con.ChangeDatabase(sdb);
                        }
                        catch (Exception err)
                        {
                            Logger.WriteToLog("Error switching into sysdb: " + sdb, err);
                            continue;
                        }

                        Logger.WriteToLog("Checking GS Access for sysdb: " + sdb + " for user: " + slUser);
                        // A user matches only with both an Access row and a GSAccessRec row; when
                        // several rows come back, only the first one read is used.
                        using (SqlCommand cmd = new SqlCommand("SELECT ga.CompanyID, c.DatabaseName FROM Access a JOIN GSAccessRec ga on ga.UserID = a.UserId JOIN Company c on c.CpnyID = ga.CompanyID WHERE a.UserId = @userid", con))
                        {
                            cmd.Parameters.AddWithValue("@userid", slUser);
                            using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                            {
                                if (r.Read())
                                {//success
                                    return new SLCompanyInfo()
                                    {
                                        SysDB = sdb,
                                        CompanyID = r.GetString("CompanyID").Trim(),
                                        AppDB = r.GetString("DatabaseName").Trim()
                                    };

                                }
                            }
                        }
                    }
                }

            }
            catch (Exception err)
            {
                Logger.WriteToLog("Error getting SLCompanyInfo", err);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Tries up to three times to learn the SL user and company from the Access table. Each try
        /// polls up to three times with 3-second waits, so a complete failure sleeps for 27 seconds
        /// in all. Without the PR\0275000.exe file it returns at once and leaves slUser and
        /// slCompany unchanged.
        /// </summary>
        private void SetSLUserAndCompany()
        {
            Logger.WriteToLog("Beginning GetSLUserAndCompany().");
            if (systemDBs.Count == 0)
                ListCompanies(null);

            //try at least X times. Bail out if we can't get the UserAccess
            int NumTimesToTry = 3;
            int CurTry = 0;
            string slScreenFilePath = Application.StartupPath + @"\PR\0275000.exe";

            if (File.Exists(slScreenFilePath))
            {
                while (CurTry < NumTimesToTry)
                {
                    if (GetSLUserAndCompanyFromAccess(slScreenFilePath))
                    {
                        Logger.WriteToLog("We have successfully set our user access info");
                        return;
                    }
                    else
                    {
                        CurTry++;
                        Logger.WriteToLog("Failed to figure out the user access info on try number: " + CurTry.ToString());

                    }
                }

            }

        }

        /// <summary>
        /// Sets slCompany only when exactly one active company carries the NAVPATH name across all
        /// system databases. With none, or with several (for example the same name in two system
        /// databases), it stays null and user detection runs instead.
        /// </summary>
        private void SetSLCompanyFromCommandLineArg()
        {
            Logger.WriteToLog("Beginning SetSLCompanyFromCommandLineArg().");
            if (systemDBs.Count == 0)
                ListCompanies(null);
            List<SLCompanyInfo> sllCompany = GetPossibleCompanies(slCompanyName);

            if (sllCompany.Count == 1)
            {
                slCompany = sllCompany[0];
                Logger.WriteToLog("Found only one possible company with name given:" + slCompany.ToString());
            }
        }

        /// <summary>
        /// Starts the screen file hidden, then polls each system database for the newest Access row
        /// of that screen. It returns true, with slUser and slCompany set, only when exactly one
        /// system database is left with a match.
        /// </summary>
        private bool GetSLUserAndCompanyFromAccess(string slScreenFilePath)
        {
            Logger.WriteToLog("Beginning GetSLUserAndCompanyFromAccess()");
            bool tryAgain = true;
            //Dictionary<SysDB, Dictionary<UserID, SLCompanyInfo>
            Dictionary<string, Dictionary<string, SLCompanyInfo>> sllCompany
                = new Dictionary<string, Dictionary<string, SLCompanyInfo>>();
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(slScreenFilePath);
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                // The hidden screen is expected to add an Access row for the user running it; once
                // polling ends without an error, the process is killed below.
                Process theProc = Process.Start(psi);

                if (systemDBs.Count == 0)
                    ListCompanies(null);

                using (SqlConnection con = new SqlConnection(CreateConnectionString()))
                {
                    con.Open();

                    int totalNumberOfTries = 0;
                    int maxAmtOfTries = 3;
                    // Waits 3 seconds before each read, for up to three reads, and stops as soon
                    // as any system database returns a row.
                    while (sllCompany.Count == 0 && totalNumberOfTries < maxAmtOfTries)
                    {
                        //timeout after X seconds
                        System.Threading.Thread.Sleep(3000);
                        sllCompany = GetSLUserAndCompanyInfoThatAreAccessingOurLoginKeyScreen(con);
                        if (sllCompany.Count == 0)
                            totalNumberOfTries += 1;
                    }

                    //if theres more than one user accessing this screen, that means the process didn't close correctly for one or more users. Do a check again to see who is on this key screen then show prompt for the user to select. Kill process.
                    if (sllCompany.Count > 1)
                    {
                        // With rows in several system databases, the screen is killed first, and
                        // after 1 second the rows are read again.
                        theProc.Kill();
                        // tryAgain turns false once the process has been killed, so it is not
                        // killed a second time below.
                        tryAgain = false;
                        //Dictionary<Applications,Dictionary<UserIDs, CompanyIds>>
                        System.Threading.Thread.Sleep(1000);
                        Dictionary<string, Dictionary<string, SLCompanyInfo>> sllCompany2
                            = GetSLUserAndCompanyInfoThatAreAccessingOurLoginKeyScreen(con);
                        //for now, lets remove the users that are proven to cause problems

                        foreach (string app in sllCompany2.Keys)
                        {
                            // A system database whose newest row still shows the same user after
                            // the kill is dropped. Example: before the kill SYS1[USER1] and
                            // SYS2[USER2]; afterwards SYS1 still shows USER1 and SYS2 shows USER3.
                            // SYS1 is removed, and SYS2 with USER2 remains.
                            if (sllCompany.ContainsKey(app))
                            {
                                foreach (string user in sllCompany2[app].Keys)
                                {
                                    if (sllCompany[app].ContainsKey(user))
                                    {
                                        sllCompany.Remove(app);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (tryAgain)
                    theProc.Kill();

                // With one system database left, the nested loops take its only user and return on
                // the first pass.
                if (sllCompany.Count == 1)
                {
                    foreach (string sysDB in sllCompany.Keys)
                    {
                        foreach (string user in sllCompany[sysDB].Keys)
                        {

                            slUser = user;
                            slCompany = sllCompany[sysDB][user];
                            return true;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Logger.WriteToLog("Something went awry while figuring out user access info", err);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Collects every active company named slCompName from each system database, one entry per
        /// matching row.
        /// </summary>
        private List<SLCompanyInfo> GetPossibleCompanies(string slCompName)
        {
            Logger.WriteToLog("Beggining GetPossibleCompanies()...");
            List<SLCompanyInfo> sllCompany = new List<SLCompanyInfo>();

            using (SqlConnection con = new SqlConnection(CreateConnectionString()))
            {
                con.Open();

                foreach (string sdb in systemDBs)
                {
                    try
                    {
                        con.ChangeDatabase(sdb);
                    }
                    catch (Exception err)
                    {
                        Logger.WriteToLog("Error switching into sysdb for user: " + sdb, err);
                    }

                    // Active = 1 leaves out inactive companies; whether the name match ignores
                    // case depends on the database's collation.
                    using (SqlCommand cmd = new SqlCommand("select CpnyID as CompanyID, DatabaseName from Company where CpnyName = @CompanyName and Active = 1", con))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@CompanyName", slCompName);
                        using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                string coid = r.GetString("CompanyID").Trim();
                                string appdb = r.GetString("DatabaseName").Trim();

                                SLCompanyInfo ci = new SLCompanyInfo()
                                {
                                    SysDB = sdb,
                                    AppDB = appdb,
                                    CompanyID = coid
                                };
                                sllCompany.Add(ci);
                                Logger.WriteToLog("Added a possible SLCompanyInfo:" + ci.ToString());
                            }
                        }
                    }
                }
            }
            return sllCompany;
        }

        /// <summary>
        /// Reads the newest Access row whose screen number starts with 02750 from each system
        /// database. The result maps system database to user id to company. Because of TOP 1, each
        /// system database gives at most one user, so the outer count equals the number of system
        /// databases with such a row.
        /// </summary>
        private Dictionary<string, Dictionary<string, SLCompanyInfo>> 
          GetSLUserAndCompanyInfoThatAreAccessingOurLoginKeyScreen(SqlConnection con)
        {
            Logger.WriteToLog("Beginning GetSLUserAndCompanyInfoThatAreAccessingOurLoginKeyScreen()");
            Dictionary<string, Dictionary<string, SLCompanyInfo>> users = new Dictionary<string, Dictionary<string, SLCompanyInfo>>();

            if (systemDBs.Count == 0)
                ListCompanies(null);

            foreach (string sdb in systemDBs)
            {
                Logger.WriteToLog("Checking system database: " + sdb);
                try
                {
                    con.ChangeDatabase(sdb);
                }
                catch (Exception err)
                {
                    Logger.WriteToLog("Error switching into sysdb for user: " + sdb, err);
                }

                // Sorting by tstamp descending makes the latest access to the screen win.
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 UserId, CompanyID, DatabaseName from Access where ScrnNbr like '02750%' order by tstamp DESC", con))
                {
                    cmd.CommandType = CommandType.Text;
                    using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {//success
                            if (!users.ContainsKey(sdb))
                                users.Add(sdb, new Dictionary<string, SLCompanyInfo>());

                            string userid = r.GetString("UserId").Trim();
                            string coid = r.GetString("CompanyID").Trim();
                            string appdb = r.GetString("DatabaseName").Trim();

                            SLCompanyInfo ci = new SLCompanyInfo()
                            {
                                SysDB = sdb,
                                AppDB = appdb,
                                CompanyID = coid
                            };

                            if (!users[sdb].ContainsKey(userid))
                                users[sdb].Add(userid, ci);
                            else
                                Logger.WriteToLog("This didn't happen --Casey");

                        }
                    }
                }
            }
            //list the users found for the log
            string formatUserList = "";
            // Builds a log line such as "SYS1[USER1], SYS2[USER2], ".
            foreach (string sdbs in users.Keys)
            {
                if (users[sdbs].Count > 0)
                {
                    foreach (string userid in users[sdbs].Keys)
                    {
                        formatUserList += String.Format("{0}[{1}], ", sdbs, userid);
                    }
                }
            }
            Logger.WriteToLog("Found the following users: " + formatUserList);
            return users;
        }

        /// <summary>
        /// Returns the UserId from vs_access whose InternetAddress contains the client workstation
        /// name reported by HOST_NAME(). The query runs in master, the connection's initial
        /// catalog; errors are logged and give null.
        /// </summary>
        private string GetSLUserFromMachineName()
        {
            try
            {
                using (SqlConnection con = new SqlConnection(CreateConnectionString()))
                {
                    con.Open();
                    using (SqlCommand cmd = new SqlCommand("select UserId from vs_access where InternetAddress like '%' + HOST_NAME() + '%'", con))
                    {
                        return SqlUtils.ExecuteScalarString(cmd);
                    }
                }
            }
            catch (Exception err)
            {
                Logger.WriteToLog("Errored attempting to get the SL user using host", err);
            }
            return null;
        }

        private string GetSLUserFromCurrentDomainUser()
        {
            try
            {
                using (SqlConnection con = new SqlConnection(CreateConnectionString()))
                {
                    con.Open();

                    foreach (string sdb in systemDBs)
                    {
                        try
                        {
                            con.ChangeDatabase(sdb);
                        }
                        catch (Exception err)
                        {
                            Logger.WriteToLog("Error switching into sysdb for user: " + sdb, err);
                        }

                        using (SqlCommand cmd = new SqlCommand("SELECT u.UserId from UserRec u JOIN Access a on a.UserId = u.UserId where WindowsUserAcct = @winUserAcct", con))
                        {

                            cmd.CommandType = CommandType.Text;
                            cmd.Parameters.AddWithValue("@winUserAcct", WindowsIdentity.GetCurrent().Name);
                            Logger.WriteToLog("Attempting to get SLUser from WinUserAcct: " + WindowsIdentity.GetCurrent().Name);
                            using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                            {
                                if (r.Read())
                                {
                                    string ret = r.GetString("UserId").Trim();
                                    return ret;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception err)
            {
                Logger.WriteToLog("Errored attempting to get the SL user using WinUserAcct", err);
            }
            return null;
        }

        /// <summary>
        /// True only when a connection with the stored credentials opens within 3 seconds and the
        /// login is either named "sa" or belongs to the sysadmin server role. An empty admin user
        /// returns false without connecting.
        /// </summary>
        private bool VerifyAdminCreds()
        {
            Logger.WriteToLog("Beginning VerifyAdminCreds().");
            //first see if we have them to try to use them
            if (String.IsNullOrEmpty(adminUser))
                return false;
            try
            {
                using (SqlConnection conTest = new SqlConnection(CreateConnectionStringWith3SecondTimeout()))
                {
                    try
                    {
                        conTest.Open();
                        //This is our precheck connection. An incorrect credential or server fails here quickly
                        //instead of waiting for the main timeout.

                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLog("Failed to connect using as admin using the creds given", ex);
                        return false;
                    }
                }

                // Exact, case-sensitive comparison; every other login goes through the role query.
                if (adminUser == "sa")
                    return true;


                using (SqlConnection con = new SqlConnection(CreateConnectionString()))
                {
                    con.Open();
                    // IS_SRVROLEMEMBER returns 1 for a member, so 0 or any other result counts as
                    // not verified.
                    int saVerified = SqlUtils.ExecuteScalarInt("SELECT IS_SRVROLEMEMBER('sysadmin')", con);

                    return saVerified == 1;
                }
            }
            catch (Exception err)
            {
                Logger.WriteToLog("Error connecting to server to verify sysadmin account", err);
                return false;
            }
        }

        /// <summary>
        /// Writes the path of the Center folder next to this program into GSCPath.txt under the
        /// user's roaming application data folder. Nothing is written when that folder is missing,
        /// and an existing GSCPath.txt is left untouched even if it names another folder.
        /// </summary>
        private void WriteGSCLocation()
        {
            Logger.WriteToLog("Starting WriteGSCLocation()");

            //check our newest GSC location relative to startup path
            string gscPath = Path.Combine(Application.StartupPath, @"Syvetix Software\Syvetix Center");
            if (!Directory.Exists(gscPath))
            {
                Logger.WriteToLog("Path didn't exist.  Returning prematurely from WriteGSCLocation().");
                return;
            }

            //set our file path to a common location
            string filePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"Syvetix Software\Syvetix Center");

            //create GSC folder locaiton in appdata if it's not found
            if (!Directory.Exists(filePath))
            {
                Logger.WriteToLog("Creating GSC directory: " + filePath);
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(filePath);
            }

            //make our filepath into our GSCPath.txt path to write
            filePath = Path.Combine(filePath, "GSCPath.txt");

            Logger.WriteToLog("GSCPath: " + gscPath + "\r\nSaving it here: " + filePath);

            if (!System.IO.File.Exists(filePath))
            {
                Logger.WriteToLog("filePath did not exist. Creating it");
                // Written only when missing, as a single line holding the folder path.
                FileStream fs = new FileStream(filePath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(gscPath);
                sw.Close();
                fs.Close();
            }


        }

        /// <summary>
        /// Writes the three values, each passed through Crypto.CryptIt, as child elements of a
        /// Theme XML document at GSCCorePath\wintheme.dat. btnSelect_Click passes server, admin
        /// user and password in that order, and GetThemeDotDatInfo reads them back under the same
        /// element names. Errors are only logged.
        /// </summary>
        internal static void SaveThemeDotDat(string masterSkin, string profileSkin, string colorScheme)
        {
            string SECOND_LOGIN_FILENAME = "wintheme.dat";
            string masterSkinName = "MasterSkin";
            string profileSkinName = "ProfileSkin";
            string colorSchemeName = "ColorScheme";

            try
            {
                string path = Path.Combine(GeneralProperties.GSCCorePath, SECOND_LOGIN_FILENAME);
                using (System.Xml.XmlTextWriter w = new System.Xml.XmlTextWriter(path, System.Text.Encoding.Default))
                {
                    w.Formatting = System.Xml.Formatting.Indented;
                    w.WriteStartDocument();
                    w.WriteStartElement("Theme");
                    w.WriteElementString(masterSkinName, Crypto.CryptIt(masterSkin));
                    w.WriteElementString(profileSkinName, Crypto.CryptIt(profileSkin));
                    w.WriteElementString(colorSchemeName, Crypto.CryptIt(colorScheme));
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
            }
            catch (Exception e)
            {
                Logger.WriteToLog("Error while trying to save wintheme.dat file for SL users.", e);
            }
        }

        /// <summary>
        /// Reads the Theme element of wintheme.dat and sets slServer, adminUser and adminPass from
        /// MasterSkin, ProfileSkin and ColorScheme. Each value goes through the same Crypto.CryptIt
        /// call that SaveThemeDotDat used to write it, so the round trip depends on that call
        /// reversing itself. A missing file or element leaves the matching field unchanged.
        /// </summary>
        private void GetThemeDotDatInfo()
        {
            Logger.WriteToLog("Parsing theme.dat");
            string path = Path.Combine(Syvetix.GSUtils.GeneralProperties.GSCCorePath, adminCredFile);
            if (File.Exists(path))
            {
                using (XmlTextReader reader = new XmlTextReader(path))
                {
                    // DTD processing is prohibited, so a document that contains a DTD throws
                    // instead of being processed.
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    if (!reader.IsEmptyElement)
                    {

                        while (reader.Read())
                        {
                            if (reader.Name == "Theme")
                            {
                                //Start reading here
                                while (reader.Read())
                                {
                                    if (reader.NodeType != XmlNodeType.Whitespace && reader.NodeType != XmlNodeType.Comment)
                                    {
                                        // Stops at </Theme>, so only its child elements are read.
                                        if (reader.Name == "Theme" && reader.NodeType == XmlNodeType.EndElement) break;

                                        if (reader.Name == "MasterSkin")
                                        {
                                            slServer = reader.ReadElementContentAsString();
                                            slServer = Crypto.CryptIt(slServer);
                                        }
                                        if (reader.Name == "ProfileSkin")
                                        {
                                            adminUser = reader.ReadElementContentAsString();
                                            adminUser = Crypto.CryptIt(adminUser);
                                        }
                                        if (reader.Name == "ColorScheme")
                                        {
                                            adminPass = reader.ReadElementContentAsString();
                                            adminPass = Crypto.CryptIt(adminPass);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Launches the Center for one company. A null sender marks the automatic call from
        /// Form1_Load, which takes credentials from the shared fields and the company from
        /// slCompany; a real click takes the text boxes and the selected item. In both cases the
        /// version is checked, gsOptions is updated and the executable runs in a separate
        /// AppDomain, then the form closes.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            string usedServer = sender == null ? slServer : txtServer.Text;
            string usedUsername = sender == null ? adminUser : txtUsername.Text;
            string usedPassword = sender == null ? adminPass : txtPassword.Text;
            string cid = "";
            string constr = "";
            if (sender != null)
            {
                // Select is enabled only after a pick, so selItem is set on a click; constr
                // receives the application database name from thevalue.
                ListItem selItem = listCompanies.SelectedItem as ListItem;
                constr = selItem.thevalue;
                cid = selItem.name;
            }
            else
            {
                // Callers passing a null sender must have set slCompany first.
                constr = slCompany.AppDB;
                cid = slCompany.CompanyID;
            }

            //only save these creds if the user actually hand typed them in
            if (sender != null)
                SaveThemeDotDat(usedServer, usedUsername, usedPassword);

            // Stores the server and user actually used, on the automatic path as well.
            SolomonCenterLogin.Properties.Settings.Default.LastUsedServerName = usedServer;
            SolomonCenterLogin.Properties.Settings.Default.LastUsedUserName = usedUsername;
            SolomonCenterLogin.Properties.Settings.Default.Save();

            // The form is hidden first, and DoEvents lets it disappear before the slow version
            // check and launch.
            this.Hide();
            Application.DoEvents();

            //version of gs solomon we want to use
            string ver = "SOLOMON" + GetVersion(constr);

            // GetVersion returns "" on failure, so "SOLOMON" alone means the check failed and its
            // error was already shown; the form closes without launching. For a 6.0 database ver
            // becomes "SOLOMON60".
            if (ver == "SOLOMON")
            {
                Close();
                return;
            }
            try
            {
                //only needs to happen to one db. solomond includes everything common in the company table so 
                //we dont need to update it to all app dbs.
                UpdateGSOptionsWithCompanyAndUserID(cid, constr);
            }
            catch (Exception ex)
            {
                // A failure here is only logged, and the launch still goes ahead.
                Logger.WriteToLog("Error saving companyinfo/UserID to gsOptions", ex);
            }

            string path = Path.Combine(Application.StartupPath, @"Syvetix Software\Syvetix Center\SyvetixCenter.exe");

            Logger.WriteToLog("GSC corepath and file: " + path);

            // Fixed argument order: version tag, admin-mode flag, server, application database,
            // admin user, password, company id.
            string[] gsParams = {
              ver,
              "False",// server doesnt start us in administrator mode
              usedServer,
              constr,
              usedUsername,
              usedPassword,
              cid   
          };


            //if the gsc doesn't exist at the given core path, then maybe the machine
            //doesn't use our latest install location.  this allows the login to find
            //both versions on a machine
            if (!File.Exists(path))
            {
                Logger.WriteToLog("Unable to find the GSC.exe from the expected relative path. Gonna look for it elsewhere");
                // Fallbacks, in order, with a later hit replacing an earlier one: the CorePath
                // registry value, then the executable in this program's own folder, otherwise the
                // default Program Files folder.
                const string sysDownPath = @"SOFTWARE\Wow6432Node\Syvetix\SyvetixCenter";


                RegistryKey pathHive = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sysDownPath);
                string gscExeFile = "SyvetixCenter.exe";

                if (pathHive != null)
                {
                    Logger.WriteToLog("Looky Looky. Found the path in the Wow6432Node of the Registry");
                    // CorePath is joined by plain concatenation, so it must end with a backslash
                    // to form a valid file path.
                    path = (string)pathHive.GetValue("CorePath");
                    path += gscExeFile;
                }

                //look in the root folder of the GSC
                if (File.Exists(Application.StartupPath + @"\" + gscExeFile))
                {
                    Logger.WriteToLog("Found GSC.exe in StartUp + GSC.exe");
                    path = Application.StartupPath + @"\" + gscExeFile;
                }
                else if (File.Exists(@"C:\Program Files\Syvetix Software\Syvetix Center\" + gscExeFile))
                {
                    Logger.WriteToLog("All other attempts to find the GSC folder have failed. Turns out that our default location exists");
                    path = @"C:\Program Files\Syvetix Software\Syvetix Center\" + gscExeFile;
                }


                // Checked again because the fallback paths may not exist either; two messages show
                // the problem and the last path tried.
                if (!File.Exists(path))
                {
                    Logger.WriteToLog("Could not find Syvetix center.  Path: " + path);
                    VisualUtils.ShowError("Unable to locate the Syvetix Center executable.  Please reinstall the Syvetix Center and try again.", "File not Found");
                    VisualUtils.ShowError(
                                "Path: " + path, "The Path");

                    Close();
                    return;
                }
            }

            Logger.WriteToLog("starting GSC using sub domain");
            // The executable's own folder becomes the new domain's ApplicationBase, so its
            // dependencies load from there.
            string fileLocation = Directory.GetParent(path).FullName;
            AppDomainSetup ads = new AppDomainSetup();
            ads.ApplicationBase = fileLocation;
            AppDomain newAppDomain = AppDomain.CreateDomain("SyvetixCenterDomain", null, ads);
            try
            {
              // ExecuteAssembly runs the Center's entry point on this thread and returns only when
              // that entry point ends. An exception from it is logged, and the form closes anyway.
              newAppDomain.ExecuteAssembly(path, null, gsParams);
            }
            catch (Exception ex)
            {
              Logger.WriteToLog("Error starting GSC", ex);
            }

            Close();
        }
        /// <summary>
        /// Checks the length of the StateTaxId column in the given application database
        /// to tell whether Solomon 6.0 or 5.5 is installed.
        /// </summary>
        /// <param name="appDB">The application database to check.</param>
        /// <returns>"60" or "55", or an empty string if the check failed.</returns>
        private string GetVersion(string appDB)
        {
            //method of start GSC depending on version of program
            try
            {
                //make our default GSS executable be the one for version 55.
                //we will default to it if anything goes wrong checking the
                //solomon version.
                string gssVersion = "55";

                using (SqlConnection con = new SqlConnection(CreateConnectionString()))
                {
                    con.Open();

                    // Any failure from here on, such as a database that does not exist, goes to
                    // the catch and returns "" after an error box.
                    con.ChangeDatabase(appDB);
                    //check to see if this is version 60 by looking at our state tax ID field length
                    using (SqlCommand cmd = con.CreateCommand())
                    {
                        // A StateTaxId column of length 20 in WrkSUTAG marks version 6.0, and the
                        // count of 1 gives "60". Any other length, or no such table in this
                        // database, gives a count of 0 and "55".
                        string sl6013VersionChecker = "SELECT COUNT(*) FROm syscolumns c JOIN sysobjects o ON o.id=c.id WHERE o.name='WrkSUTAG' AND c.name='StateTaxId' and c.length=20";
                        cmd.CommandText = sl6013VersionChecker;

                        int update = (int)cmd.ExecuteScalar();
                        if (update > 0)
                        {
                            gssVersion = "60";
                        }
                    }
                }
                return gssVersion;

            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Unable to determind Solomon version.", ex);
                VisualUtils.ShowError("Unable to determine Solomon Version.", "Version Error");
                // The empty string makes btnSelect_Click close without launching.
                return String.Empty;
            }
        }

        /// <summary>
        /// Checks the length of the StateTaxId column in the application database
        /// of the selected company to tell whether Solomon 6.0 or 5.5 is installed.
        /// </summary>
        /// <returns>"60" or "55", or an empty string if the check failed.</returns>
        private string GetVersion()
        {
            //method of start GSC depending on version of program
            try
            {
                //make our default GSS executable be the one for version 55.
                //we will default to it if anything goes wrong checking the
                //solomon version.
                string gssVersion = "55";

                using (SqlConnection con = new SqlConnection(CreateConnectionString()))
                {
                    con.Open();

                    // Needs a selected list item. With none, the cast gives null and reading
                    // thevalue throws, which ends in the catch with "".
                    string appDB =
                        ((ListItem)listCompanies.SelectedItem).thevalue;

                    con.ChangeDatabase(appDB);
                    //check to see if this is version 60 by looking at our state tax ID field length
                    using (SqlCommand cmd = con.CreateCommand())
                    {
                        string sl6013VersionChecker = "SELECT COUNT(*) FROm syscolumns c JOIN sysobjects o ON o.id=c.id WHERE o.name='WrkSUTAG' AND c.name='StateTaxId' and c.length=20";
                        cmd.CommandText = sl6013VersionChecker;

                        int update = (int)cmd.ExecuteScalar();
                        if (update > 0)
                        {
                            gssVersion = "60";
                        }
                    }
                }
                return gssVersion;

            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Unable to determind Solomon version.", ex);
                VisualUtils.ShowError("Unable to determine Solomon Version.", "Version Error");
                return String.Empty;
            }
        }
    }
}
