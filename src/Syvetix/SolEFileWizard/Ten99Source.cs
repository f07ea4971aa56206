/*
 * Lets the user choose where 1099 vendor data comes from inside a wizard. On entering the page, it
 * deletes every row in GS1099 using the shared state's connection string, and only logs a failure.
 * On leaving, it stores "Solomon" in the shared state if the first radio button is checked,
 * otherwise "Imported".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Syvetix.Utils; 
using Syvetix.WizardControl;
using Syvetix.GSUtils;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Summary description for Ten99Source.
	/// </summary>
	public class Ten99Source : Syvetix.WizardControl.WizardPage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radGP;
		private System.Windows.Forms.RadioButton radXL;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Assigned in WizSetupPage, which must run before WizLeavingPage reads it.
		/// </summary>
		SolWizardState state;

		public Ten99Source()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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


		public override void WizSetupPage (NavigationDirection nd)
		{			
			state = (SolWizardState)State;
			// A failed delete does not stop navigation, so old rows may remain.
			try 
			{
				// first, clear out any existing 1099 records
				SqlUtils.ExecuteNonQuery("DELETE FROM GS1099", state.ConnectionString);
			}
			catch(Exception ex)
			{
				Logger.WriteToLog(ex, "error deleting old gs1099 records.");
			}
		}

		public override bool WizLeavingPage (NavigationDirection nd)
		{
			// radGP starts checked, so "Solomon" is the default if the user changes nothing.
			state.Ten99Source = radGP.Checked ? "Solomon" : "Imported";
			return true;
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ten99Source));
			this.label1 = new System.Windows.Forms.Label();
			this.radGP = new System.Windows.Forms.RadioButton();
			this.radXL = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(464, 48);
			this.label1.TabIndex = 0;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// radGP
			// 
			this.radGP.Checked = true;
			this.radGP.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radGP.Location = new System.Drawing.Point(24, 72);
			this.radGP.Name = "radGP";
			this.radGP.Size = new System.Drawing.Size(472, 16);
			this.radGP.TabIndex = 1;
			this.radGP.TabStop = true;
			this.radGP.Text = "Retrieve vendor information from Dynamics SL";
			// 
			// radXL
			// 
			this.radXL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radXL.Location = new System.Drawing.Point(24, 160);
			this.radXL.Name = "radXL";
			this.radXL.Size = new System.Drawing.Size(408, 16);
			this.radXL.TabIndex = 2;
			this.radXL.Text = "Import vendor information from an Excel file or Tab Delimited report";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(48, 184);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(464, 32);
			this.label2.TabIndex = 3;
			this.label2.Text = "Select an Excel file or Tab Delimited report that contains vendor information you" +
				" will use to create 1099 forms or electronic files.";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(496, 32);
			this.label3.TabIndex = 4;
			this.label3.Text = "Choose from where you will get your 1099 information.  If you retrieve infromatio" +
				"n from Dynamics SL, you will have the opportunity to export to Excel, edit and r" +
				"e-import your changes.";
			// 
			// Ten99Source
			// 
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.radXL);
			this.Controls.Add(this.radGP);
			this.Controls.Add(this.label1);
			this.Name = "Ten99Source";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Choose where your vendor information will be found.";
			this.WizTitle = "1099 Information Source";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Help topic key for this page.
		/// </summary>
		public override string WizGetHelp()
		{
			return "1099Source";
		}
	}
}
