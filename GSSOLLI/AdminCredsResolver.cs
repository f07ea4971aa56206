/*
 * Dialog that takes a server, login and password, opens a test connection to master with a
 * three-second timeout and, for any login other than sa, asks whether it holds the sysadmin server
 * role. The values go to Form1.SaveThemeDotDat only when both checks pass, and then the dialog
 * closes with OK. A failed connection or a non-sysadmin login shows an error and leaves the dialog
 * open for another try.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Syvetix;
using Syvetix.GSUtils;

namespace SolomonCenterLogin
{
    /// <summary>
    /// Asks for the SQL Server admin credentials when wintheme.dat holds none that work,
    /// checks them as the logon does and writes them to wintheme.dat.
    /// </summary>
    public class AdminCredsResolver : Form
    {
        private TextBox txtServer;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public AdminCredsResolver(string server, string adminUser)
        {
            InitializeComponent();
            txtServer.Text = server;
            txtUsername.Text = adminUser;
        }

        private void InitializeComponent()
        {
            this.txtServer = new TextBox();
            this.txtUsername = new TextBox();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            Label info = new Label();
            info.SetBounds(8, 8, 290, 32);
            info.Text = "Enter the SQL Server administrator account that the Syvetix Center uses.";
            string[] captions = { "Server Name", "User Name", "Password" };
            TextBox[] boxes = { txtServer, txtUsername, txtPassword };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label l = new Label();
                l.SetBounds(8, 50 + i * 26, 100, 16);
                l.Text = captions[i];
                boxes[i].SetBounds(120, 48 + i * 26, 176, 20);
                boxes[i].Name = "txt" + captions[i].Replace(" ", "");
                this.Controls.Add(l);
                this.Controls.Add(boxes[i]);
            }
            this.txtPassword.PasswordChar = '*';
            this.btnOK.SetBounds(120, 128, 84, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.SetBounds(212, 128, 84, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(info);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(308, 162);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Syvetix Center Administrator Credentials";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Server and user are trimmed but the password is kept as typed, so spaces at either
            // end of it count.
            string server = txtServer.Text.Trim(), user = txtUsername.Text.Trim(), pass = txtPassword.Text;
            try
            {
                using (SqlConnection con = new SqlConnection(String.Format(
                    "Data Source={0};Initial Catalog=master;User Id=\"{1}\";Password=\"{2}\";Connection Timeout=3", server, user, pass)))
                {
                    con.Open();
                    // The login sa skips the role query. Any other login is rejected unless
                    // IS_SRVROLEMEMBER returns exactly 1.
                    if (user != "sa" && SqlUtils.ExecuteScalarInt("SELECT IS_SRVROLEMEMBER('sysadmin')", con) != 1)
                    {
                        VisualUtils.ShowError("The account " + user + " is not a SQL Server system administrator.", "Admin Credentials");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("AdminCredsResolver could not connect with the credentials given", ex);
                VisualUtils.ShowError("Unable to connect to " + server + " with the credentials given. " + ex.Message, "Admin Credentials");
                return;
            }

            // Only reached after both checks pass. Setting DialogResult closes the modal dialog,
            // while Cancel closes it without saving anything.
            Form1.SaveThemeDotDat(server, user, pass);
            this.DialogResult = DialogResult.OK;
        }
    }
}
