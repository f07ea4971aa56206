/*
 * A modal picker. The caller fills it with AddUserId, shows it, and reads UserId once it returns
 * OK.
 */
using System;
using System.Windows.Forms;

namespace Syvetix.SolEFileWizard.WizardPages.Quarterly
{
	/// <summary>
	/// Asks which Dynamics SL user's unemployment worksheet to import when several users ran one.
	/// </summary>
	public class GetUserID : Form
	{
		private ListBox lbUsers = new ListBox();

		public GetUserID()
		{
			Text = "Select the worksheet";
			ClientSize = new System.Drawing.Size(280, 220);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Label lab = new Label();
			lab.Text = "More than one user ran the Unemployment Tax Worksheet. Select the user whose worksheet to import:";
			lab.SetBounds(10, 10, 260, 40);
			lbUsers.SetBounds(10, 50, 260, 120);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(110, 180, 75, 25);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(195, 180, 75, 25);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { lab, lbUsers, ok, cancel });
		}

		public void AddUserId(string userId)
		{
			// Repeated IDs are skipped, so each user is listed once.
			if (!lbUsers.Items.Contains(userId))
				lbUsers.Items.Add(userId);
			// The first ID added is preselected, so pressing OK without clicking still returns a
			// user.
			if (lbUsers.SelectedIndex < 0)
				lbUsers.SelectedIndex = 0;
		}

		/// <summary>The user picked (null when none).</summary>
		public string UserId
		{
			// This is null only when no ID was added.
			get { return (string)lbUsers.SelectedItem; }
		}
	}
}
