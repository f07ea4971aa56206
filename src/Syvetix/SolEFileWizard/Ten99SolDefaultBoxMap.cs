/*
 * Lets the user map Dynamics SL 1099 box names to boxes on the actual 1099 form for the company's
 * default 1099 type. WizSetupPage takes the shared SolWizardState and builds the fixed list of SL
 * boxes. It then fetches the form's boxes for the reporting year from the PeldaRelSoapClient web
 * service and loads the saved mappings into the GenericMapper grid. WizLeavingPage deletes the
 * company's rows in gs1099DefaultBoxMap and inserts one row for each grid row whose SL box is not
 * blank.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix;
using Syvetix.Controls;
using System.Data.SqlClient;
using TalveNix.PeldaRelSpace;
using Syvetix.GSUtils;

namespace Syvetix.SolEFileWizard
{
	public class Ten99SolDefaultBoxMap : WizardPage
	{
		private Syvetix.Controls.GenericMapper classmap;
		private SolWizardState state;
		/// <summary>
		/// Fixed list of SL box names offered in the first column; it skips some numbers, such as
		/// Box9 and Box11.
		/// </summary>
		private System.Data.DataTable solBoxes;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Form boxes offered in the second column, each with a Box name and a PaymentAmount code
		/// built from the service's box code.
		/// </summary>
		private System.Data.DataTable paymentamounts;
		/// <summary>
		/// Saved mappings for the company, edited in place by the grid and read back by
		/// WizLeavingPage.
		/// </summary>
		private System.Data.DataTable defaultBoxes;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Ten99SolDefaultBoxMap()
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Reads state.ReportingYear and state.Ten99DefaultType, so WizSetupPage must set state
		/// before calling it.
		/// </summary>
		private void Init()
		{
			solBoxes = new DataTable();
			solBoxes.Columns.Add("BoxNumber");
			solBoxes.Rows.Add(new object[] {"Box1"});
			solBoxes.Rows.Add(new object[] {"Box2"});
			solBoxes.Rows.Add(new object[] {"Box3"});
			solBoxes.Rows.Add(new object[] {"Box4"});
			solBoxes.Rows.Add(new object[] {"Box5"});
			solBoxes.Rows.Add(new object[] {"Box6"});
			solBoxes.Rows.Add(new object[] {"Box7"});
			solBoxes.Rows.Add(new object[] {"Box8"});
			solBoxes.Rows.Add(new object[] {"Box10"});
			solBoxes.Rows.Add(new object[] {"Box13"});
			solBoxes.Rows.Add(new object[] {"Box14"});
			solBoxes.Rows.Add(new object[] {"User1"});
			solBoxes.Rows.Add(new object[] {"User2"});
			solBoxes.Rows.Add(new object[] {"User3"});
			solBoxes.Rows.Add(new object[] {"User4"});

			paymentamounts = new DataTable();
			paymentamounts.Columns.Add("Box");
			paymentamounts.Columns.Add("PaymentAmount");
			try
			{
				PeldaRelSoapClient gssc = new PeldaRelSoapClient();
				// The call can return boxes of several types for the year; the loop below keeps
				// only those whose Type equals the default type.
				Ten99Box[] boxes = gssc.GetTen99Boxes("SERVICE_KEY_PLACEHOLDER", state.ReportingYear);
				foreach(Ten99Box b in boxes)
				{
					DataRow dr = paymentamounts.NewRow();
					if(b.Type == state.Ten99DefaultType)
					{
						dr["Box"] = b.Box;
						// A box whose Code is 7 gets the PaymentAmount "BOX7".
						dr["PaymentAmount"] = "BOX" + b.Code;
						paymentamounts.Rows.Add(dr);
					}
				}

				// The 16a, 17a and 18a rows are added after the service boxes whatever the default
				// type, but only when the service call succeeded.
				DataRow dr16a = paymentamounts.NewRow();
				dr16a["Box"] = "Box16a";
				dr16a["PaymentAmount"] = "BOX16A";
				paymentamounts.Rows.Add(dr16a);

				DataRow dr17a = paymentamounts.NewRow();
				dr17a["Box"] = "Box17a";
				dr17a["PaymentAmount"] = "BOX17A";
				paymentamounts.Rows.Add(dr17a);

				DataRow dr18a = paymentamounts.NewRow();
				dr18a["Box"] = "Box18a";
				dr18a["PaymentAmount"] = "BOX18A";
				paymentamounts.Rows.Add(dr18a);
			}
			catch(Exception ex)
			{
				Logger.WriteToLog(ex, "Error getting the 1099 boxes");
				VisualUtils.ShowError("The 1099 boxes could not be loaded, so no 1099 box can be chosen.", "Error Getting 1099 Boxes");
			}
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			state = (SolWizardState)State;
			Init();
			SetupMapper();
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			using(SqlConnection conn = new SqlConnection(state.ConnectionString))
			{
				conn.Open();
				string sql = "DELETE FROM gs1099DefaultBoxMap WHERE CompanyID=@CompanyID";
				using(SqlCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = sql;
					cmd.Parameters.AddWithValue("@CompanyID", state.CompanyID);
					cmd.ExecuteNonQuery();
					// The insert text is set once outside the loop; only the parameters change per
					// row, so they are cleared each time.
					sql = "INSERT INTO gs1099DefaultBoxMap (CompanyID, SolBox, Ten99Box) VALUES (@CompanyID, @SolBox, @Ten99Box)";
					cmd.CommandText = sql;
					foreach(DataRow dr in defaultBoxes.Rows)
					{
						// Rows without an SL box, such as the grid's empty new row, are not saved.
						if(dr["SolBox"].ToString().Trim() != string.Empty)
						{
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@CompanyID", state.CompanyID);
							cmd.Parameters.AddWithValue("@SolBox", dr["SolBox"].ToString());
							cmd.Parameters.AddWithValue("@Ten99Box", dr["Ten99Box"].ToString());
							cmd.ExecuteNonQuery();
						}
					}
				}
				conn.Close();
			}
			return true;
		}

		public override string WizGetHelp()
		{
			return null;
		}

		private void SetupMapper()
		{
			// The company ID is quoted with single quotes doubled, so A'B becomes 'A''B'.
			defaultBoxes = SqlUtils.ExecuteReader("SELECT SolBox, Ten99Box " +
						"FROM gs1099DefaultBoxMap WHERE CompanyID='" + (state.CompanyID + "").Replace("'", "''") + "'", state.ConnectionString);			

			ArrayList columns = new ArrayList();
			
			GenericColumn gc = new GenericColumn(ColumnTypes.Combo, null, solBoxes, null, "Dynamics SL Box", 240, false, "BoxNumber", "BoxNumber");
			// The SL box column is flagged unique, since the save writes one table row per grid
			// row.
			gc.unique = true;
			columns.Add(gc);
			gc = new GenericColumn(ColumnTypes.Combo, null, paymentamounts, null, "1099 Box", 240, false, "Box", "PaymentAmount");
			columns.Add(gc);

			classmap.Init(columns, defaultBoxes);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.classmap = new Syvetix.Controls.GenericMapper();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// classmap
			// 
			this.classmap.AllowMoreRows = true;
			this.classmap.AlternatingBackColor = System.Drawing.Color.Gainsboro;
			this.classmap.BackColor = System.Drawing.Color.White;
			this.classmap.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(211)), ((System.Byte)(206)));
			this.classmap.Location = new System.Drawing.Point(16, 64);
			this.classmap.MainBackColor = System.Drawing.Color.White;
			this.classmap.Name = "classmap";
			this.classmap.Size = new System.Drawing.Size(512, 208);
			this.classmap.TabIndex = 14;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(504, 40);
			this.label3.TabIndex = 16;
			this.label3.Text = "Select the Dynamics SL 1099 Box number and the Box number on the actual 1099 whic" +
				"h you would like to map to.  Only boxes mapped on this screen will be included " +
				"on the 1099.";
			// 
			// Ten99SolDefaultBoxMap
			// 
			this.Controls.Add(this.label3);
			this.Controls.Add(this.classmap);
			this.Name = "Ten99SolDefaultBoxMap";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Map your vendor classes to TIN Type, 1099 Type, and Box to designate where 1099 a" +
				"mounts from those vendor classes will go.";
			this.WizTitle = "Dynamics SL Vendor Class Mapping";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
