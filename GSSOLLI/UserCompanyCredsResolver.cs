/*
 * Dialog built from admin credentials. The constructor connects to master with a 45-second
 * timeout, walks every database except a fixed list of system and sample ones, and collects
 * Company rows from those that have a UserAccessRights routine. The companies list and the list
 * box are filled in step, so a list box index also indexes companies. The entry matching the given
 * company ID and application database is preselected, and OK copies the selected entry to ci.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace SolomonCenterLogin
{
    /// <summary>
    /// Asks for the Dynamics SL user and company when the logon could not find them,
    /// listing the companies of every SL system database on the server; the choice is in ci.
    /// </summary>
    public class UserCompanyCredsResolver : Form
    {
        public Form1.SLCompanyInfo ci;
        private readonly string constr;
        private readonly List<Form1.SLCompanyInfo> companies = new List<Form1.SLCompanyInfo>();
        private TextBox txtSLUserName;
        private ListBox listCompanies;
        private Button btnOK;
        private Button btnCancel;

        public UserCompanyCredsResolver(string server, string adminUser, string adminPass, string slUser, string appDB, string companyID)
        {
            InitializeComponent();
            constr = String.Format("Data Source={0};Initial Catalog=master;User Id=\"{1}\";Password=\"{2}\";Connection Timeout=45", server, adminUser, adminPass);
            txtSLUserName.Text = slUser;
            // A failure while listing is only logged, so the dialog still opens with whatever
            // companies were added before the error, possibly none.
            try
            {
                ListCompanies();
            }
            catch (Exception err)
            {
                Logger.WriteToLog("Error listing SL Companies", err);
            }
            // The loop does not stop at a match, so if several entries match, the last one ends up
            // selected.
            for (int i = 0; i < companies.Count; i++)
            {
                if (companies[i].CompanyID == companyID && companies[i].AppDB == appDB)
                    listCompanies.SelectedIndex = i;
            }
        }

        private void InitializeComponent()
        {
            this.txtSLUserName = new TextBox();
            this.listCompanies = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            Label info = new Label();
            info.SetBounds(8, 8, 290, 32);
            info.Text = "Enter your Dynamics SL user name and select the company you are logged into.";
            Label l = new Label();
            l.SetBounds(8, 50, 100, 16);
            l.Text = "SL User Name";
            this.txtSLUserName.SetBounds(120, 48, 176, 20);
            this.txtSLUserName.Name = "txtSLUserName";
            this.listCompanies.SetBounds(8, 76, 288, 95);
            this.listCompanies.Name = "listCompanies";
            this.btnOK.SetBounds(120, 180, 84, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.SetBounds(212, 180, 84, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { info, l, txtSLUserName, listCompanies, btnOK, btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(308, 214);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Syvetix Center - Select SL User and Company";
        }

        private void ListCompanies()
        {
            using (SqlConnection con = new SqlConnection(constr))
            {
                con.Open();
                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter("select name from master.dbo.sysdatabases where name not in ('master', 'model', 'tempdb', 'Northwind', 'pubs')", con))
                    da.Fill(dt);
                foreach (DataRow r in dt.Rows)
                {
                    string sysDB = r[0].ToString().Trim();
                    // One connection serves every database. ChangeDatabase switches its context so
                    // that the routine count and the Company query run inside that database.
                    con.ChangeDatabase(sysDB);
                    using (SqlCommand cmd = new SqlCommand("SELECT count(*) FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME = 'UserAccessRights'", con))
                    {
                        // A database without exactly one routine named UserAccessRights is
                        // skipped, so it contributes no companies.
                        if (Syvetix.SqlUtils.ExecuteScalarInt(cmd) != 1)
                            continue;
                        cmd.CommandText = "SELECT DISTINCT CpnyID, DatabaseName FROM Company";
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                companies.Add(new Form1.SLCompanyInfo() { SysDB = sysDB, CompanyID = reader.GetString(0).Trim(), AppDB = reader.GetString(1).Trim() });
                                // Added in the same order as companies, which keeps the list box
                                // index valid as an index into companies in btnOK_Click.
                                listCompanies.Items.Add(new ListItem(reader.GetString(0).Trim(), reader.GetString(1).Trim()));
                            }
                        }
                    }
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which is always the case when no
            // companies were found.
            if (txtSLUserName.Text.Trim().Length == 0 || listCompanies.SelectedIndex == -1)
            {
                VisualUtils.ShowError("Enter your SL user name and select a company.", "Select Company");
                return;
            }
            ci = companies[listCompanies.SelectedIndex];
            this.DialogResult = DialogResult.OK;
        }
    }
}
