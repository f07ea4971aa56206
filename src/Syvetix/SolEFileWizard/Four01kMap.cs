/*
 * Provides the wizard page where the user pairs the 401(k) fields for the chosen bank with
 * deduction and benefit codes from the Dynamics SL database, and stores those pairs in the
 * gs401kMap table. When the page is set up, it reads the deduction and earning-type codes, fetches
 * the field list from the web service, builds three grid columns and loads the bank's saved rows
 * into the mapper grid. On leaving the page, the userMaps table that was handed to the grid is
 * written back: the bank's rows are deleted and each complete row is inserted. The wizard State
 * must be a SolWizardState with a Bank401k, because both paths read its Jurisdiction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Syvetix.Controls;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using TalveNix.PeldaRelSpace;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Summary description for Four01kMap.
	/// </summary>
	public class Four01kMap : WizardPage  
	{
        private Syvetix.Controls.GenericMapper gm;
        /// <summary>
        /// Wizard state, cast in WizSetupPage. WizLeavingPage relies on it, so setup must run
        /// before leaving.
        /// </summary>
        private SolWizardState solSate;
        /// <summary>
        /// Saved mappings for the current bank. Init401kMapper fills this table and passes it to
        /// the grid, and WizLeavingPage saves its rows.
        /// </summary>
        private DataTable userMaps;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Four01kMap()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gm = new Syvetix.Controls.GenericMapper();
            this.SuspendLayout();
            // 
            // gm
            // 
            this.gm.AllowMoreRows = true;
            this.gm.AlternatingBackColor = System.Drawing.Color.Gainsboro;
            this.gm.BackColor = System.Drawing.Color.White;
            this.gm.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(211)), ((System.Byte)(206)));
            this.gm.Location = new System.Drawing.Point(16, 8);
            this.gm.MainBackColor = System.Drawing.Color.White;
            this.gm.Name = "gm";
            this.gm.Size = new System.Drawing.Size(483, 240);
            this.gm.TabIndex = 4;
            this.Controls.Add(this.gm);
            this.Name = "Four01kMap";
            this.Size = new System.Drawing.Size( 544, 280 );
            this.WizDescription = "Use this page to map your 401(k) deductions";
            this.WizTitle = "401(k) Mapping";

            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Runs the full load on every entry, in either direction, so the grid is rebuilt from the
        /// database each time.
        /// </summary>
        public override void WizSetupPage(NavigationDirection nd)
        {
            this.solSate = (SolWizardState)this.State;
			Init401kMapper();
		}

		private void Init401kMapper()
		{
            ArrayList al = new ArrayList();
            GenericColumn gc = null;

            // Both queries fill this one table, so deductions and earning types share the
            // Code/Description/Type columns. The two kinds are told apart only by the literal Type
            // text each query supplies.
            DataTable dedBen = new DataTable();
            dedBen.Columns.Add("Code");
            dedBen.Columns.Add("Description");
            dedBen.Columns.Add("Type");

            #region Get Deductions and Benfits from Database
			try
			{
                using (SqlConnection myCon = SqlUtils.GetNewConnection(this.solSate.ConnectionString))
                {
                    using (SqlCommand dedBenCmd = myCon.CreateCommand())
                    {
                        dedBenCmd.CommandType = CommandType.Text;
                        dedBenCmd.CommandText = "SELECT dedid as Code, Descr as Description, 'Deduction' as Type FROM deduction";
                        using (SqlDataAdapter da = new SqlDataAdapter(dedBenCmd))
                        {
                            da.Fill(dedBen);
                        }

                        //get the benefits
                        dedBenCmd.CommandText = "SELECT Id as Code, Descr as Description, 'Benefit' as Type FROM EarnType";
                        using (SqlDataAdapter da = new SqlDataAdapter(dedBenCmd))
                        {
                            da.Fill(dedBen);
                        }
                    }
                }
			}
			catch(Exception ex)
			{
				// A failure here stops setup. After logging and showing the message, the exception
				// is rethrown wrapped, so the grid is never initialised.
				Logger.WriteToLog(ex, "Could not get deductions/benefits from Dynamics SL");
                dedBen = null;
                VisualUtils.ShowError("Unable to get 401k deductions from your Dynamics SL database.  Please ensure you have a connection to your Dynamics SL database and try again.",
                                      "Error retrieving deductions");
                throw new Exception("Error retrieving deductions.", ex);
			}
			#endregion

            #region Create 401k GenericColumn
            DataTable cList = new DataTable();
            cList.Columns.Add("Bank");
            cList.Columns.Add("FriendlyName");
            cList.Columns.Add("MDSField");
            cList.Columns.Add("Type");

            DataTable defBank = new DataTable();
            defBank.Columns.Add("Bank");
            defBank.Columns.Add("FriendlyName");
            defBank.Columns.Add("MDSField");
            defBank.Columns.Add("Type");
            // Rows for the bank's own jurisdiction go to cList, and rows marked DEFAULT go to
            // defBank. The defaults are used only when the bank has no rows of its own. For
            // example, with Jurisdiction "X" and a reply holding two "X" rows and five DEFAULT
            // rows, the grid offers only the two "X" rows.
            try
            {
                TalveNix.PeldaRelSpace.PeldaRelSoapClient ws = new TalveNix.PeldaRelSpace.PeldaRelSoapClient();
                TalveNix.PeldaRelSpace.FieldMap401kInfo[] map = ws.GetFieldMap401kInfo(SolEFileWizard.WebKey);

                foreach (TalveNix.PeldaRelSpace.FieldMap401kInfo b in map)
                {
                    if (b.Bank == this.solSate.Bank401k.Jurisdiction)
                    {
                        DataRow dr = cList.NewRow();
                        dr["Bank"] = b.Bank;
                        dr["FriendlyName"] = b.FriendlyName;
                        dr["MDSField"] = b.MDSField;
                        dr["Type"] = b.Type;
                        cList.Rows.Add(dr);
                    }
                    else if (b.Bank == "DEFAULT")
                    {
                        DataRow dr = defBank.NewRow();
                        dr["Bank"] = b.Bank;
                        dr["FriendlyName"] = b.FriendlyName;
                        dr["MDSField"] = b.MDSField;
                        dr["Type"] = b.Type;
                        defBank.Rows.Add(dr);
                    }
                }

                if (cList.Rows.Count == 0)
                {
                    cList = defBank;
                }
            }
            catch (Exception wex)
            {
                wex.ToString();
                Logger.WriteToLog(wex, "Error loading friendly 401k names.");
                // Unlike the deduction load, a service failure is not rethrown. Setup goes on with
                // whatever rows cList holds, possibly none, so the Field Name list can be empty.
                MessageBox.Show("There was a problem importing the 401k mapping file.  Either the file is missing, incorrect, corrupt, or in use by another process.", "No 401k Map");
            }            

            // Field Name displays FriendlyName but stores MDSField. The Type label below is
            // matched to the row in cList whose MDSField equals the chosen field.
            gc = new GenericColumn(ColumnTypes.Text, null, cList, null, "Field Name", 160, true, "FriendlyName", "MDSField");
            gc.SetLookup(cList, null, "FriendlyName", null, null);
            al.Add(gc);

            gc = new GenericColumn(ColumnTypes.Label, "MDSField={Field Name}", cList, null, "Type", 75, true, "Type", "Type");
            al.Add(gc);

            // Ded/Ben codes are filtered by the row's Type, so a field is offered only codes whose
            // literal 'Deduction' or 'Benefit' text equals that field's Type.
            gc = new GenericColumn(ColumnTypes.DataSource, "Type={Type}", dedBen, null, "Ded/Ben Code", 100, true, "Code");
            gc.SetLookup(dedBen, null, "Code", null, "Type={Type}");
            al.Add(gc);

            #endregion

            // A fresh table is built on every setup, holding only the current bank's rows.
            userMaps = new DataTable();
            using (SqlConnection sqlCon = SqlUtils.GetNewConnection(this.solSate.ConnectionString))
            {
                string getMapSql = "SELECT MDSField, Type, Deduction FROM gs401kMap WHERE Bank=@Bank";
                using (SqlCommand mapCmd = sqlCon.CreateCommand())
                {
                    mapCmd.CommandType = CommandType.Text;
                    mapCmd.CommandText = getMapSql;
                    mapCmd.Parameters.AddWithValue("@Bank", this.solSate.Bank401k.Jurisdiction);
                    using (SqlDataAdapter gmda = new SqlDataAdapter(mapCmd))
                    {
                        gmda.Fill(userMaps);
                    }
                }
            }

            this.gm.Init(al, userMaps);
		}

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // All of the bank's old rows are removed first and then the full set is reinserted, so
            // rows removed from userMaps also disappear from the database.
            string delSql = "DELETE gs401kMap WHERE Bank=@Bank";

            try
            {
                #region Save Bank401k Map to Database

                //save data
                using (SqlConnection sqlCon = SqlUtils.GetNewConnection(this.solSate.ConnectionString))
                using (SqlCommand delCmd = sqlCon.CreateCommand())
                {
                    delCmd.CommandType = CommandType.Text;
                    delCmd.CommandText = delSql;
                    delCmd.Parameters.AddWithValue("@Bank", this.solSate.Bank401k.Jurisdiction);
                    delCmd.ExecuteNonQuery();

                    string addSql = "INSERT INTO gs401kMap (Bank, Deduction, MDSField, Type) VALUES (@Bank, @Deduction, @MDSField, @Type)";
                    delCmd.CommandText = addSql;

                    foreach (DataRow dr in this.userMaps.Rows)
                    {
                        // Rows with an empty Deduction, MDSField or Type are skipped instead of
                        // being saved.
                        if (dr["Deduction"].ToString() != string.Empty && dr["MDSField"].ToString() != string.Empty && dr["Type"].ToString() != string.Empty)
                        {
                            // The command object is reused. Clearing is needed because @Bank from
                            // the delete, and the previous row's values, are still attached to it;
                            // adding them again without clearing would duplicate the parameter
                            // names.
                            delCmd.Parameters.Clear();
                            delCmd.Parameters.AddWithValue("@Bank", this.solSate.Bank401k.Jurisdiction);
                            delCmd.Parameters.AddWithValue("@Deduction", dr["Deduction"].ToString());
                            delCmd.Parameters.AddWithValue("@MDSField", dr["MDSField"].ToString());
                            delCmd.Parameters.AddWithValue("@Type", dr["Type"].ToString());

                            delCmd.ExecuteNonQuery();
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                VisualUtils.ShowError("Error saving 401k Deductions.  Restart the Tax Filing Center and try again.", "Save Error");
                // The wizard receives false to report the failed save; no exception escapes this
                // method.
                return false;
            }

            return true;
        }
	}
}
