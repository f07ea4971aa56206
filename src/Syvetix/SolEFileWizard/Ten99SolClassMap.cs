/*
 * Lets the user map each Dynamics SL vendor class to a TIN type and a 1099 type, and records
 * whether vendors with unmapped classes are to be excluded. WizSetupPage takes the shared
 * SolWizardState, rebuilds the fixed choice lists, then loads the company's saved mappings and the
 * vendor class list into the GenericMapper grid. WizLeavingPage writes the exclude choice back to
 * the state and replaces the company's saved mapping rows with the grid's current rows.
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

namespace Syvetix.SolEFileWizard
{
	public class Ten99SolClassMap : WizardPage
	{
		private Syvetix.Controls.GenericMapper classmap;
		private SolWizardState state;
		private Syvetix.Controls.GPGroupBox gpGroupBox3;
		/// <summary>
		/// Mapping rows loaded from gsVendorClassMap for the current company; the grid edits this
		/// table and WizLeavingPage saves from it.
		/// </summary>
		private System.Data.DataTable classmaptable;
		private System.Windows.Forms.RadioButton yesexcludenonmapped;
		private System.Windows.Forms.RadioButton noexcludenonmapped;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Vendor classes from VendClass, used as the autofill source and lookup of the first grid
		/// column.
		/// </summary>
		private System.Data.DataTable vendorclasses;
		private System.Data.DataTable tintypes;
		private System.Data.DataTable ten99types;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Ten99SolClassMap()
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
		/// Rebuilds both fixed combo lists on every page setup, with "Default" first in each.
		/// </summary>
		private void Init()
		{
			tintypes = new DataTable();
			tintypes.Columns.Add("TINType");
			tintypes.Rows.Add(new object[] {"Default"});
			tintypes.Rows.Add(new object[] {"EIN"});
			tintypes.Rows.Add(new object[] {"SSN"});
			tintypes.Rows.Add(new object[] {"TIN"});
			tintypes.Rows.Add(new object[] {"ITIN"});

			ten99types = new DataTable();
			ten99types.Columns.Add("Type");
			ten99types.Rows.Add(new object[] {"Default"});
			ten99types.Rows.Add(new object[] {"MISC"});
			ten99types.Rows.Add(new object[] {"INT"});
			ten99types.Rows.Add(new object[] {"DIV"});
			ten99types.Rows.Add(new object[] {"PATR"});
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			// The state must be set before Init and SetupMapper, since SetupMapper reads the
			// company and connection string from it.
			state = (SolWizardState)State;
			Init();
			// Only the Yes button is set from the state; when the state is false, No keeps its own
			// checked state, which the designer sets on first display.
			yesexcludenonmapped.Checked = state.Ten99ExcludeUnmapped;
			SetupMapper();
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			using(SqlConnection conn = new SqlConnection(state.ConnectionString))
			{
				conn.Open();
				state.Ten99ExcludeUnmapped = yesexcludenonmapped.Checked;
				// All of the company's mappings are cleared first, so rows removed from the grid
				// are gone from the table after the inserts.
				string sql = "DELETE FROM gsVendorClassMap WHERE CompanyID=@CompanyID";
				using(SqlCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = sql;
					cmd.Parameters.AddWithValue("@CompanyID", state.CompanyID);
					cmd.ExecuteNonQuery();
					foreach(DataRow dr in classmaptable.Rows)
					{
						// Rows with a blank vendor class, such as the grid's empty new row, are
						// not saved.
						if(dr["VendorClass"].ToString().Trim() != string.Empty)
						{
							sql = "INSERT INTO gsVendorClassMap (CompanyID, VendorClass, TINType, Ten99Type) VALUES(@CompanyID, @VendorClass, @TINType, @Ten99Type)";
							cmd.CommandText = sql;
							// The same command is reused for each insert, so its parameters are
							// cleared before the four are added again.
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@CompanyID", state.CompanyID);
							cmd.Parameters.AddWithValue("@VendorClass", dr["VendorClass"].ToString());
							cmd.Parameters.AddWithValue("@TINType", dr["TINType"].ToString());
							cmd.Parameters.AddWithValue("@Ten99Type", dr["Ten99Type"].ToString());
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
			// The company ID is embedded as a quoted literal with single quotes doubled, so A'B
			// becomes 'A''B'.
			classmaptable = SqlUtils.ExecuteReader("SELECT VendorClass, TINType, Ten99Type " +
						"FROM gsVendorClassMap WHERE CompanyID='" + (state.CompanyID + "").Replace("'", "''") + "'", state.ConnectionString);

			// ClassID is aliased to VendorClass so the column name matches the mapping table's
			// column.
			vendorclasses = SqlUtils.ExecuteReader("SELECT ClassID as VendorClass, Descr as Description FROM VendClass", state.ConnectionString);

			ArrayList columns = new ArrayList();
			
			GenericColumn gc = new GenericColumn(ColumnTypes.Autofill, null, vendorclasses, null, "Vendor Class", 100, true, "VendorClass");
			gc.unique = true;
			gc.SetLookup(vendorclasses, null, "VendorClass", null, null);
			columns.Add(gc);
			gc = new GenericColumn(ColumnTypes.Combo, null, tintypes, null, "TIN Type", 70, false, "TINType", "TINType");
			columns.Add(gc);
			gc = new GenericColumn(ColumnTypes.Combo, null, ten99types, null, "1099 Type", 70, false, "Type", "Type");
			columns.Add(gc);

			classmap.Init(columns, classmaptable);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.classmap = new Syvetix.Controls.GenericMapper();
			this.gpGroupBox3 = new Syvetix.Controls.GPGroupBox();
			this.yesexcludenonmapped = new System.Windows.Forms.RadioButton();
			this.noexcludenonmapped = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.gpGroupBox3.SuspendLayout();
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
			// gpGroupBox3
			// 
			this.gpGroupBox3.Bordercolor = System.Drawing.Color.Empty;
			this.gpGroupBox3.Controls.Add(this.yesexcludenonmapped);
			this.gpGroupBox3.Controls.Add(this.noexcludenonmapped);
			this.gpGroupBox3.Controls.Add(this.label3);
			this.gpGroupBox3.Location = new System.Drawing.Point(8, 8);
			this.gpGroupBox3.Name = "gpGroupBox3";
			this.gpGroupBox3.Size = new System.Drawing.Size(528, 48);
			this.gpGroupBox3.TabIndex = 21;
			// 
			// yesexcludenonmapped
			// 
			this.yesexcludenonmapped.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.yesexcludenonmapped.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.yesexcludenonmapped.Location = new System.Drawing.Point(424, 24);
			this.yesexcludenonmapped.Name = "yesexcludenonmapped";
			this.yesexcludenonmapped.Size = new System.Drawing.Size(48, 16);
			this.yesexcludenonmapped.TabIndex = 16;
			this.yesexcludenonmapped.Text = "Yes";
			// 
			// noexcludenonmapped
			// 
			this.noexcludenonmapped.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.noexcludenonmapped.Checked = true;
			this.noexcludenonmapped.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.noexcludenonmapped.Location = new System.Drawing.Point(480, 24);
			this.noexcludenonmapped.Name = "noexcludenonmapped";
			this.noexcludenonmapped.Size = new System.Drawing.Size(40, 16);
			this.noexcludenonmapped.TabIndex = 16;
			this.noexcludenonmapped.TabStop = true;
			this.noexcludenonmapped.Text = "No";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(504, 16);
			this.label3.TabIndex = 15;
			this.label3.Text = "Would you like to exclude all vendors whose classes are not mapped in the vendor" +
				" class mapping?";
			// 
			// Ten99SolClassMap
			// 
			this.Controls.Add(this.gpGroupBox3);
			this.Controls.Add(this.classmap);
			this.Name = "Ten99SolClassMap";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Map your vendor classes to TIN Type, 1099 Type, and Box to designate where 1099 a" +
				"mounts from those vendor classes will go.";
			this.WizTitle = "Dynamics SL Vendor Class Mapping";
			this.gpGroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
