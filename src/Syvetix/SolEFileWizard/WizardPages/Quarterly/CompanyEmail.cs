/*
 * A dialog that loads the company's e-mail from gsOptions when constructed and saves it back when
 * Save is clicked. Both steps run on the caller's connection, which must already be open because
 * neither opens it. The form never closes it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Syvetix.SolEFileWizard.WizardPages.Quarterly
{
	/// <summary>
	/// Edits the company's e-mail address, kept in gsOptions under 'CompanyEmail' as the first page keeps it.
	/// </summary>
	public class CompanyEmail : Form
	{
		private TextBox tbEmail = new TextBox();
		private string companyId;
		private SqlConnection conn;

		public CompanyEmail(string companyId, SqlConnection conn)
		{
			this.companyId = companyId;
			this.conn = conn;
			Text = "Company E-mail";
			ClientSize = new System.Drawing.Size(300, 90);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			tbEmail.SetBounds(10, 15, 280, 20);
			Button ok = new Button();
			ok.Text = "Save";
			ok.SetBounds(135, 55, 75, 25);
			ok.Click += new EventHandler(ok_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(215, 55, 75, 25);
			CancelButton = cancel;
			Controls.AddRange(new Control[] { tbEmail, ok, cancel });
			using (SqlCommand cmd = new SqlCommand("SELECT ValueData FROM gsOptions WHERE CompanyID=@CompanyID AND Name='CompanyEmail'", conn))
			{
				cmd.Parameters.AddWithValue("@CompanyID", companyId);
				object o = cmd.ExecuteScalar();
				// ExecuteScalar gives null when no row matches and DBNull when the stored value is
				// NULL. Both show as an empty box.
				tbEmail.Text = o == null || o == DBNull.Value ? "" : o.ToString().Trim();
			}
		}

		private void ok_Click(object sender, EventArgs e)
		{
			// The delete-then-insert batch replaces every matching row with exactly one, whether
			// there were none, one or duplicates. An empty box is stored as an empty string, not
			// removed.
			using (SqlCommand cmd = new SqlCommand("DELETE FROM gsOptions WHERE CompanyID=@CompanyID AND Name='CompanyEmail'; INSERT INTO gsOptions (CompanyID, Name, ValueData) VALUES (@CompanyID, 'CompanyEmail', @Email)", conn))
			{
				cmd.Parameters.AddWithValue("@CompanyID", companyId);
				cmd.Parameters.AddWithValue("@Email", tbEmail.Text);
				cmd.ExecuteNonQuery();
			}
			// Setting DialogResult closes the modal form. If ExecuteNonQuery throws, this line
			// never runs and the dialog stays open.
			DialogResult = DialogResult.OK;
		}
	}
}
