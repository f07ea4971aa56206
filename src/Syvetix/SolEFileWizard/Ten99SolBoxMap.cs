/*
 * Lets the user map each 1099 type and source box to a 1099 form box for the current company,
 * stored in gsTypeBoxMap. Each time the page is shown, Init rebuilds three lookup tables: a fixed
 * source box list, the 1099 types used in gsVendorClassMap, and the form boxes from the web
 * service or a generated fallback. SetupMapper then loads the saved mappings and binds them to a
 * grid with three selector columns. Leaving the page replaces all of the company's saved rows with
 * the grid's rows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using Syvetix.Controls;
using TalveNix.PeldaRelSpace;

namespace Syvetix.SolEFileWizard
{
	public class Ten99SolBoxMap : WizardPage
	{
        private const string ServiceKey = "YOUR_SERVICE_KEY";

        private GenericMapper classmap;
        private Syvetix.Controls.GPGroupBox gpGroupBox3;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.Container components = null;
        private SolWizardState state;
        /// <summary>
        /// Loaded in SetupMapper and handed to the grid; WizLeavingPage reads its rows back to save
        /// them.
        /// </summary>
        private System.Data.DataTable boxmaptable;
        private DataTable ten99types;
        /// <summary>
        /// One row per selectable form box; PaymentAmount is "BOX" plus the service's code, e.g.
        /// code "7" gives "BOX7".
        /// </summary>
        private System.Data.DataTable paymentamounts;
        private System.Data.DataTable solBoxes;

        public Ten99SolBoxMap()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on every visit, so the lists are rebuilt each time.
        /// </summary>
        void Init()
        {
            solBoxes = new DataTable();
            solBoxes.Columns.Add("BoxNumber");
            DataRowCollection rc = solBoxes.Rows;
            rc.Add("Box1");
            rc.Add("Box2");
            rc.Add("Box3");
            rc.Add("Box4");
            rc.Add("Box5");
            rc.Add("Box6");
            rc.Add("Box7");
            rc.Add("Box8");
            rc.Add("Box10");
            rc.Add("Box13");
            rc.Add("Box14");
            rc.Add("User1");
            rc.Add("User2");
            rc.Add("User3");
            rc.Add("User4");

            paymentamounts = new DataTable();
            paymentamounts.Columns.Add("Type");
            paymentamounts.Columns.Add("Code");
            paymentamounts.Columns.Add("Box");
            paymentamounts.Columns.Add("PaymentAmount");
            // Apostrophes in CompanyID are doubled before being placed into the query text.
            this.ten99types = SqlUtils.ExecuteReader("SELECT DISTINCT Ten99Type AS [Type] FROM gsVendorClassMap WHERE CompanyID='" + SqlQuote(state.CompanyID) + "'", this.state.ConnectionString);

            try
            {
                PeldaRelSoapClient proxy = new PeldaRelSoapClient();
                Ten99Box[] boxes = proxy.GetTen99Boxes(ServiceKey, this.state.ReportingYear);
                foreach (Ten99Box b in boxes)
                {
                    DataRow dr = paymentamounts.NewRow();
                    dr["Type"] = b.Type;
                    dr["Code"] = b.Code;
                    dr["Box"] = b.Box;
                    dr["PaymentAmount"] = "BOX" + b.Code;
                    paymentamounts.Rows.Add(dr);
                }
                // add the MISC types manually
                DataRow fdr = paymentamounts.NewRow();
                fdr["Type"] = "MISC";
                fdr["Box"] = "Box16a";
                fdr["PaymentAmount"] = "BOX16A";
                paymentamounts.Rows.Add(fdr);

                fdr = paymentamounts.NewRow();
                fdr["Type"] = "MISC";
                fdr["Box"] = "Box17a";
                fdr["PaymentAmount"] = "BOX17A";
                paymentamounts.Rows.Add(fdr);

                fdr = paymentamounts.NewRow();
                fdr["Type"] = "MISC";
                fdr["Box"] = "Box18a";
                fdr["PaymentAmount"] = "BOX18A";
                paymentamounts.Rows.Add(fdr);

            }
            catch (Exception)
            {
                // On any failure, including one partway through, rows already added are discarded
                // and each 1099 type gets nine generic rows, BOX1 to BOX9.
                paymentamounts.Rows.Clear();
                foreach (DataRow dr1 in ten99types.Rows)
                {
                    for (int j = 1; j < 10; j++)
                    {
                        DataRow dr2 = paymentamounts.NewRow();
                        dr2["Type"] = dr1["Type"].ToString();
                        dr2["Code"] = j.ToString();
                        dr2["Box"] = "BOX" + j.ToString();
                        dr2["PaymentAmount"] = "BOX" + j.ToString();
                        paymentamounts.Rows.Add(dr2);
                    }
                }
            }
        }
        public override void WizSetupPage(NavigationDirection nd)
        {
            this.state = (SolWizardState)State;

            // Init must come first because SetupMapper binds the tables it builds.
            this.Init();

            this.SetupMapper();
        }
        /// <summary>
        /// Deletes the current CompanyID's rows in gsTypeBoxMap, then writes the rows shown on this page
        /// under it.
        /// </summary>
        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Deletes the company's mappings and inserts the grid rows on one connection without a
            // transaction, so an error partway leaves only the rows written so far; a database
            // error propagates out of this method.
            using (SqlConnection con = new SqlConnection(state.ConnectionString))
            {
                con.Open();
                string sql = "DELETE FROM gsTypeBoxMap WHERE CompanyID=@CompanyID";
                using (SqlCommand com = con.CreateCommand())
                {
                    com.CommandText = sql;
                    com.Parameters.AddWithValue("@CompanyID", state.CompanyID);
                    com.ExecuteNonQuery();

                    sql = "INSERT INTO gsTypeBoxMap (CompanyID, Ten99Type, SolBox, Ten99Box) VALUES(@CompanyID, @Ten99Type, @SolBox, @Ten99Box)";
                    com.CommandText = sql;

                    foreach (DataRow dr in this.boxmaptable.Rows)
                    {
                        // Rows with a blank 1099 type, such as an empty extra row from the grid,
                        // are not saved.
                        if (dr["Ten99Type"].ToString().Trim() != String.Empty)
                        {
                            com.Parameters.Clear();
                            com.Parameters.AddWithValue("@CompanyID", state.CompanyID);
                            com.Parameters.AddWithValue("@Ten99Type", (string)dr["Ten99Type"].ToString());
                            com.Parameters.AddWithValue("@SolBox", dr["SolBox"].ToString());
                            com.Parameters.AddWithValue("@Ten99Box", dr["Ten99Box"].ToString());
                            com.ExecuteNonQuery();
                        }
                    }
                }
                con.Close();
            }

            return true; 
        }
        public override string WizGetHelp() 
        {
            return null;
        }
        /// <summary>
        /// Doubles apostrophes for use inside a quoted SQL literal, e.g. A'B becomes A''B; a null
        /// value becomes an empty string.
        /// </summary>
        static string SqlQuote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        void SetupMapper()
        {
            this.boxmaptable = SqlUtils.ExecuteReader("SELECT Ten99Type, SolBox, Ten99Box FROM gsTypeBoxMap WHERE CompanyID='" + SqlQuote(this.state.CompanyID) + "'", this.state.ConnectionString);

            // this is the parent table.
            GenericColumn classcolumn = new GenericColumn(ColumnTypes.Selector, null, this.ten99types, null, "1099 Type", 100, false, "Type", "Type");
            //
            // Next: the box lists
            //
            ArrayList collist = new ArrayList();
            collist.Add(classcolumn);

            GenericColumn boxcolumn = new GenericColumn(ColumnTypes.Selector, null, this.solBoxes, null, "Dynamics SL Box", 100, false, "BoxNumber", "BoxNumber");
            collist.Add(boxcolumn);

            // Only this column has a filter, and the filter names the first column by its header
            // text "1099 Type", so changing that header requires the same change here.
            GenericColumn paymentcol = new GenericColumn(ColumnTypes.Selector, "Type = {1099 Type}", paymentamounts, null, "Box", 240, false, "Box", "PaymentAmount");
            collist.Add(paymentcol);
            //
            // set up the mapper
            //
            this.classmap.Init(collist, this.boxmaptable);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ten99SolBoxMap));
            this.classmap = new Syvetix.Controls.GenericMapper();
            this.gpGroupBox3 = new Syvetix.Controls.GPGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gpGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // classmap
            // 
            this.classmap.AllowMoreRows = true;
            this.classmap.AlternatingBackColor = System.Drawing.Color.Gainsboro;
            this.classmap.BackColor = System.Drawing.Color.White;
            this.classmap.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(211)))), ((int)(((byte)(206)))));
            this.classmap.Location = new System.Drawing.Point(16, 64);
            this.classmap.MainBackColor = System.Drawing.Color.White;
            this.classmap.Name = "classmap";
            this.classmap.Size = new System.Drawing.Size(512, 208);
            this.classmap.TabIndex = 14;
            // 
            // gpGroupBox3
            // 
            this.gpGroupBox3.Bordercolor = System.Drawing.Color.Empty;
            this.gpGroupBox3.Controls.Add(this.label3);
            this.gpGroupBox3.Location = new System.Drawing.Point(8, 8);
            this.gpGroupBox3.Name = "gpGroupBox3";
            this.gpGroupBox3.Size = new System.Drawing.Size(528, 48);
            this.gpGroupBox3.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(504, 40);
            this.label3.TabIndex = 17;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // Ten99SolBoxMap
            // 
            this.Controls.Add(this.gpGroupBox3);
            this.Controls.Add(this.classmap);
            this.Name = "Ten99SolBoxMap";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Map your vendor classes to TIN Type, 1099 Type, and Box to designate where 1099 amounts from those vendor classes will go.";
            this.WizTitle = "Dynamics SL Vendor Class Mapping";
            this.gpGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
