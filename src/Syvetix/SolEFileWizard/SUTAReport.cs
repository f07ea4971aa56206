/*
 * A wizard page that lists the state unemployment (SUTA) wage reports stored in gsSutaTotals for
 * the current company, quarter and year, and lets the user remove any that are wrong. FillData
 * runs the queries, binds the grid and computes the totals, and it flags rows whose SUTA ID or
 * wage base looks suspect, checking wage bases against values fetched once from a SOAP service.
 * For one parent company, and only after Refresh is clicked, FillData first imports the work
 * tables into gsSutaInfo and gsSutaTotals when nothing is stored for the period. WizSetupPage must
 * run before FillData because it loads solState, which every query depends on.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Syvetix.SolEFileWizard
{
    public class SUTAReport : WizardControl.WizardPage
    {
        /// <summary>
        /// Wizard state cast from State in WizSetupPage. It supplies the connection string,
        /// company, quarter, year and the advanced-options choice.
        /// </summary>
        private SolWizardState solState;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbNo;
        private System.Windows.Forms.RadioButton rbYes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lblTotGross;
        private System.Windows.Forms.Label lblTotTaxable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvSutaReport;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.ImageList imageIcons;
        private DataGridViewTextBoxColumn stateCol;
        private DataGridViewTextBoxColumn sutaIDCol;
        private DataGridViewTextBoxColumn grossCol;
        private DataGridViewTextBoxColumn taxableCol;
        private DataGridViewTextBoxColumn wageBaseCol;
        private DataGridViewImageColumn warningPicCol;
        private DataGridViewLinkColumn removeCol;
        private Label label2;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by the Refresh button and cleared at the end of FillData or when the import fails,
        /// so the import branch runs only on a refresh the user asked for.
        /// </summary>
        private bool refresh = false;
        /// <summary>
        /// Cache of wage bases keyed by state abbreviation, filled on first use through the
        /// WageBases property.
        /// </summary>
        private Dictionary<string, TalveNix.PeldaRelSpace.UnemploymentWageBase> wagebases = new Dictionary<string, TalveNix.PeldaRelSpace.UnemploymentWageBase>();
        public SUTAReport()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Grid columns bind by DataPropertyName to the column names of the main gsSutaTotals
        /// query, and FillData and the click handler look cells up by the column Name values, so
        /// renaming either side breaks the binding or the lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SUTAReport));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbNo = new System.Windows.Forms.RadioButton();
            this.rbYes = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblTotGross = new System.Windows.Forms.Label();
            this.lblTotTaxable = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvSutaReport = new System.Windows.Forms.DataGridView();
            this.stateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sutaIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grossCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxableCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wageBaseCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.warningPicCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.removeCol = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.imageIcons = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSutaReport)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbNo);
            this.groupBox1.Controls.Add(this.rbYes);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(16, 216);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(512, 56);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // rbNo
            // 
            this.rbNo.Checked = true;
            this.rbNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbNo.Location = new System.Drawing.Point(432, 19);
            this.rbNo.Name = "rbNo";
            this.rbNo.Size = new System.Drawing.Size(48, 24);
            this.rbNo.TabIndex = 2;
            this.rbNo.TabStop = true;
            this.rbNo.Text = "No";
            // 
            // rbYes
            // 
            this.rbYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbYes.Location = new System.Drawing.Point(382, 19);
            this.rbYes.Name = "rbYes";
            this.rbYes.Size = new System.Drawing.Size(48, 24);
            this.rbYes.TabIndex = 1;
            this.rbYes.Text = "Yes";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(344, 32);
            this.label5.TabIndex = 0;
            this.label5.Text = "Do you need advanced options such as including pensions in SUTA wages, recalculati" +
                "ng pay periods or using non-wage income?";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(437, 193);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(71, 23);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(16, 8);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(240, 23);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Click to run the Unemployment Tax Worksheet";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblTotGross
            // 
            this.lblTotGross.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotGross.Location = new System.Drawing.Point(176, 190);
            this.lblTotGross.Name = "lblTotGross";
            this.lblTotGross.Size = new System.Drawing.Size(80, 23);
            this.lblTotGross.TabIndex = 3;
            this.lblTotGross.Text = "label3";
            // 
            // lblTotTaxable
            // 
            this.lblTotTaxable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotTaxable.Location = new System.Drawing.Point(262, 190);
            this.lblTotTaxable.Name = "lblTotTaxable";
            this.lblTotTaxable.Size = new System.Drawing.Size(80, 23);
            this.lblTotTaxable.TabIndex = 2;
            this.lblTotTaxable.Text = "label2";
            this.lblTotTaxable.Click += new System.EventHandler(this.lblTotTaxable_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 193);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Total:";
            // 
            // dgvSutaReport
            // 
            this.dgvSutaReport.AllowUserToAddRows = false;
            this.dgvSutaReport.AllowUserToDeleteRows = false;
            this.dgvSutaReport.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvSutaReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stateCol,
            this.sutaIDCol,
            this.grossCol,
            this.taxableCol,
            this.wageBaseCol,
            this.warningPicCol,
            this.removeCol});
            this.dgvSutaReport.Location = new System.Drawing.Point(19, 37);
            this.dgvSutaReport.Name = "dgvSutaReport";
            this.dgvSutaReport.ReadOnly = true;
            this.dgvSutaReport.RowHeadersVisible = false;
            this.dgvSutaReport.ShowEditingIcon = false;
            this.dgvSutaReport.Size = new System.Drawing.Size(489, 150);
            this.dgvSutaReport.TabIndex = 10;
            this.dgvSutaReport.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSutaReport_CellContentClick);
            // 
            // stateCol
            // 
            this.stateCol.DataPropertyName = "StateName";
            this.stateCol.FillWeight = 75F;
            this.stateCol.HeaderText = "State";
            this.stateCol.Name = "stateCol";
            this.stateCol.ReadOnly = true;
            this.stateCol.Width = 75;
            // 
            // sutaIDCol
            // 
            this.sutaIDCol.DataPropertyName = "SUTAId";
            this.sutaIDCol.FillWeight = 75F;
            this.sutaIDCol.HeaderText = "SUTA ID";
            this.sutaIDCol.Name = "sutaIDCol";
            this.sutaIDCol.ReadOnly = true;
            this.sutaIDCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.sutaIDCol.Width = 75;
            // 
            // grossCol
            // 
            this.grossCol.DataPropertyName = "TotQTDStateWages";
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.grossCol.DefaultCellStyle = dataGridViewCellStyle1;
            this.grossCol.FillWeight = 80F;
            this.grossCol.HeaderText = "Gross Wages";
            this.grossCol.Name = "grossCol";
            this.grossCol.ReadOnly = true;
            this.grossCol.Width = 80;
            // 
            // taxableCol
            // 
            this.taxableCol.DataPropertyName = "TotQTDTaxableWages";
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            this.taxableCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.taxableCol.FillWeight = 80F;
            this.taxableCol.HeaderText = "Taxable Wages";
            this.taxableCol.Name = "taxableCol";
            this.taxableCol.ReadOnly = true;
            this.taxableCol.Width = 80;
            // 
            // wageBaseCol
            // 
            this.wageBaseCol.DataPropertyName = "StateWageLimit";
            dataGridViewCellStyle3.Format = "C2";
            dataGridViewCellStyle3.NullValue = null;
            this.wageBaseCol.DefaultCellStyle = dataGridViewCellStyle3;
            this.wageBaseCol.FillWeight = 80F;
            this.wageBaseCol.HeaderText = "WageBase";
            this.wageBaseCol.Name = "wageBaseCol";
            this.wageBaseCol.ReadOnly = true;
            this.wageBaseCol.Width = 80;
            // 
            // warningPicCol
            // 
            this.warningPicCol.FillWeight = 30F;
            this.warningPicCol.HeaderText = "";
            this.warningPicCol.Image = global::Syvetix.SolEFileWizard.Properties.Resources.blank;
            this.warningPicCol.Name = "warningPicCol";
            this.warningPicCol.ReadOnly = true;
            this.warningPicCol.Width = 30;
            // 
            // removeCol
            // 
            this.removeCol.FillWeight = 65F;
            this.removeCol.HeaderText = "";
            this.removeCol.Name = "removeCol";
            this.removeCol.ReadOnly = true;
            this.removeCol.Text = "Remove";
            this.removeCol.UseColumnTextForLinkValue = true;
            this.removeCol.Width = 65;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 30F;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 30;
            // 
            // imageIcons
            // 
            // Mono cannot read a serialized ImageListStreamer; the two images come from Properties.Resources.
            this.imageIcons.Images.AddRange(new System.Drawing.Image[] { global::Syvetix.SolEFileWizard.Properties.Resources.blank, global::Syvetix.SolEFileWizard.Properties.Resources.warningIcon1 });
            this.imageIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageIcons.Images.SetKeyName(0, "blank.jpg");
            this.imageIcons.Images.SetKeyName(1, "warningIcon1.jpg");
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(488, 27);
            this.label2.TabIndex = 11;
            this.label2.Text = "Please delete any reports that have incorrect information and return to Dynamics " +
                "SL to run any unemployment tax worksheets that you intend to report and aren\'t i" +
                "ncluded below.";
            // 
            // SUTAReport
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvSutaReport);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lblTotGross);
            this.Controls.Add(this.lblTotTaxable);
            this.Controls.Add(this.label1);
            this.Name = "SUTAReport";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Verify SL Unemployment Tax Worksheets below. Syvetix will use information on" +
                " these worksheets to create unemployment returns.";
            this.WizTitle = "Choose Unemployment Wage Reports";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSutaReport)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Loads the cache only while it is empty. If the service call throws or returns nothing,
        /// the cache stays empty and the next read calls the service again. A duplicate StateAbbr
        /// makes Add throw, which is caught and leaves the cache partly filled.
        /// </summary>
        private Dictionary<string, TalveNix.PeldaRelSpace.UnemploymentWageBase> WageBases
        {
            get
            {
                if (wagebases.Count == 0)
                {
                    try
                    {
                        var client = new TalveNix.PeldaRelSpace.PeldaRelSoapClient();
                        // Wage bases are requested for the reporting year, so the comparison in
                        // FillData uses that year's values.
                        var list = client.GetUnemploymentWageBases("SERVICE_KEY_PLACEHOLDER", solState.ReportingYear);

                        foreach (var item in list)
                        {
                            wagebases.Add(item.StateAbbr, item);
                        }

                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }
                return wagebases;
            }
        }
        #endregion

        /// <summary>
        /// Starts the worksheet program through a relative path, so it resolves against the process
        /// working directory. On failure it tells the user to open the screen from the menu
        /// instead.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(@"..\..\PR\0277000.exe");
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("An error occured while attempting to bring up the Unemployment Tax Report screen to allow you to run " +
                    "all appropriate reports.  Please bring this report screen up yourself by using Payroll -> Unemployment Tax Worksheet from " +
                    "the Dynamics SL menu.  More information: " + ex.Message,
                                                            "Failed to bring up SUTA report",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Called on entry from either direction. It reloads the grid each time and restores the
        /// Yes/No choice from the wizard state.
        /// </summary>
        public override void WizSetupPage(WizardControl.NavigationDirection nd)
        {
            // Must come first, because FillData and the later lines read solState.
            solState = (SolWizardState)State;

            FillData();

            rbYes.Checked = solState.AdvancedSUTA;
            rbNo.Checked = !solState.AdvancedSUTA;

            // The case-insensitive path check decides which of two alternatives is shown: the
            // worksheet launch link or the instruction label.
            linkLabel1.Visible = GSUtils.GeneralProperties.GSCCorePath.ToLower().Contains(@"applications\syvetix software\syvetix center");
            label2.Visible = !linkLabel1.Visible;
        }

        /// <summary>
        /// Saves the advanced-options answer and always allows navigation away.
        /// </summary>
        public override bool WizLeavingPage(WizardControl.NavigationDirection nd)
        {
            solState.AdvancedSUTA = rbYes.Checked;
            return true;
        }

        /// <summary>
        /// One WrkSUTAG row collected during the import, used to choose which user's worksheet to
        /// copy.
        /// </summary>
        private class SutaTotalInfo
        {
            public string UserId;
            public int RptQtr;
            public int RptYr;
            public string SutaId;
            public string StateName;
        }

        /// <summary>
        /// Rebuilds the grid from scratch. It first runs the optional import, then the main query,
        /// the gross-total query and the description query, and finally the per-row warning checks
        /// and totals.
        /// </summary>
        private void FillData()
        {
            lblTotTaxable.Text = "";
            lblTotGross.Text = "";

            var dtb = new DataTable();
            var descrdict = new Dictionary<string, string>();
            var stateMax = 0.0;

            // One connection and one command are reused for every statement, so each step resets
            // CommandText, CommandType and Parameters before running.
            using (var conn = SqlUtils.GetNewConnection(solState.ConnectionString))
            {
                using (var cmd = new SqlCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    var cmdText = "SELECT StateName, SUTAId, TotQTDStateWages, TotQTDTaxableWages, StateWageLimit " +
                                  "FROM gsSutaTotals " +
                                  "WHERE CpnyID=@CompanyID AND RptQtr=@Quarter AND RptYr=@Year AND Active=1 " +
                                  "ORDER BY StateName";
                    cmd.CommandText = cmdText;
                    cmd.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                    cmd.Parameters.AddWithValue("@Quarter", solState.ReportingQuarter);
                    cmd.Parameters.AddWithValue("@Year", solState.ReportingYear);

                    try
                    {
                        // The import runs only when the registration's ParentCompanyID matches
                        // this exact value and the user pressed Refresh.
                        if (solState.RegistrationInfo.ParentCompanyID == 18437 && refresh == true)
                        {
                            SutaTotalInfo sti = null;
                            // Runs the count form of the main query with the same three
                            // parameters. The import happens only when no active rows exist for
                            // the period.
                            cmd.CommandText = SqlUtils.GetCountSql(cmdText);
                            if (SqlUtils.ExecuteScalarInt(cmd) == 0)
                            {
                                // Cleared because the work-table query binds only Quarter and
                                // Year.
                                cmd.Parameters.Clear();
                                cmd.CommandText = "SELECT RptQtr, RptYr, StateName, SUTAId, UserId " +
                                    "FROM WrkSUTAG where RptQtr = @Quarter and RptYr = @Year";

                                cmd.Parameters.AddWithValue("@Quarter", solState.ReportingQuarter);
                                cmd.Parameters.AddWithValue("@Year", solState.ReportingYear);
                                
                                List<SutaTotalInfo> suTas = new List<SutaTotalInfo>();
                                using (GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        SutaTotalInfo sutaInfo = new SutaTotalInfo();
                                        sutaInfo.UserId = reader.GetString("UserId");
                                        sutaInfo.StateName = reader.GetString("StateName");
                                        // Quarter and year are taken from the wizard state, not
                                        // from the reader, and they match the query filter.
                                        sutaInfo.RptQtr = solState.ReportingQuarter;
                                        sutaInfo.RptYr = solState.ReportingYear;
                                        sutaInfo.SutaId = reader.GetString("SUTAId");
                                        suTas.Add(sutaInfo);
                                    }
                                }

                                // Returning here leaves FillData entirely, so the grid keeps its
                                // earlier contents, the totals labels stay blank and the refresh
                                // flag is not reset here.
                                if (suTas.Count == 0)
                                {
                                    MessageBox.Show("There was no state unemployment data found. Please run your Unemployment Tax Worksheet, do not print the report, then click the 'Refresh' button on this screen.", "No data found",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }

                                // When several worksheet rows exist, the user picks a user ID. If
                                // the dialog is cancelled, sti stays null, nothing is imported,
                                // and the main query still runs below.
                                if (suTas.Count > 1)
                                {
                                    Syvetix.SolEFileWizard.WizardPages.Quarterly.GetUserID gui = new WizardPages.Quarterly.GetUserID();
                                    foreach (SutaTotalInfo sutaTotal in suTas)
                                    {
                                        gui.AddUserId(sutaTotal.UserId);
                                    }

                                    if (gui.ShowDialog() == DialogResult.OK)
                                    {
                                        foreach (SutaTotalInfo sutaTotal in suTas)
                                        {
                                            // The first row whose UserId matches the chosen ID
                                            // wins.
                                            if (sutaTotal.UserId == gui.UserId)
                                            {
                                                sti = sutaTotal;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    sti = suTas[0];
                                }

                                if (sti != null)
                                {
                                    // A trimmed name longer than two characters is treated as a
                                    // full state name and converted by the stored procedure. A
                                    // two-character value is used as it stands.
                                    if (sti.StateName.Trim().Length > 2)
                                    {
                                        cmd.Parameters.Clear();
                                        cmd.CommandText = "gsGetStateAbbr";
                                        cmd.Parameters.AddWithValue("@statename", sti.StateName);
                                        cmd.CommandType = CommandType.StoredProcedure;
                                        // The output parameter holds at most two characters, the
                                        // abbreviation that replaces StateName for both inserts.
                                        SqlParameter parm = new SqlParameter("@abbr", SqlDbType.VarChar, 2);
                                        parm.Direction = ParameterDirection.Output;
                                        cmd.Parameters.Add(parm);
                                        cmd.ExecuteNonQuery();
                                        sti.StateName = parm.Value.ToString();
                                    }

                                    cmd.Parameters.Clear();
                                    cmd.CommandType = CommandType.Text;
                                    // Copies the chosen user's detail rows, stamped with the
                                    // current time. Rows with a blank company ID are included
                                    // alongside the current company's.
                                    cmd.CommandText = "INSERT INTO gsSutaInfo " +
                                                    " SELECT @thedate, @sutaid, @Quarter, @Year, @abbr, @CompanyID, EmployeeEndDate, EmployeeId, EmployeeName, " +
                                                    "EmployeeSSN, QTDFICAWages, QTDNonWageIncome, QTDPensionAmount, QTDStateWages, QTDTaxableWages, SUTATax, UserId, YTDFICAWages " +
                                                        "FROM WrkSUTAD WHERE (cpnyid = @CompanyID OR LTRIM(RTRIM(cpnyid)) = '') AND userid = @UserId";
                                    cmd.Parameters.AddWithValue("@thedate", DateTime.Now);
                                    cmd.Parameters.AddWithValue("@sutaid", sti.SutaId);
                                    cmd.Parameters.AddWithValue("@abbr", sti.StateName);
                                    cmd.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                                    cmd.Parameters.AddWithValue("@UserId", sti.UserId);
                                    cmd.Parameters.AddWithValue("@Quarter", solState.ReportingQuarter);
                                    cmd.Parameters.AddWithValue("@Year", solState.ReportingYear);
                                    GSUtils.Logger.WriteToLog("Inserting into GSSutaInfo. Sql: " + cmd.CommandText);
                                    cmd.ExecuteNonQuery();
                                    
                                    // Parameters are not cleared, because this insert reuses every
                                    // value bound for the detail insert above. The literal 1 fills
                                    // the Active column, so the new totals row satisfies the main
                                    // query's Active=1 filter.
                                    cmd.CommandText = "INSERT INTO gsSutaTotals " +
                                                            "SELECT @thedate, 1, @CompanyID, FICAWageLimit, GLAddr1, GLAddr2, GLCity, GLCpnyName, GLState, GLZip, QtrBegDate, QtrEndDate, RptQtr, RptYr, " +
                                                            "@abbr, StateTaxId, StateWageLimit, " +
                                                            " SUTAId, TaxRate, TotQTDFICAWages, TotQTDNonWageIncome, TotQTDStateWages, " +
                                                            " TotQTDTaxableWages, TotSUTATax, TotYTDFICAWages, UserId " +
                                                            "FROM WrkSUTAG WHERE (CpnyId = @CompanyID OR LTRIM(RTRIM(CpnyId)) = '') AND RptQtr = @Quarter AND RptYr = @Year AND SutaId = @sutaid AND UserId = @UserId";
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure during the import is reported and logged. Execution then
                        // falls through to reload whatever is already stored.
                        MessageBox.Show("Error refreshing your SUTA totals.\r\nMore Info: " + e.Message, "Refresh Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        GSUtils.Logger.WriteToLog("Error trying to refresh totals for SL11", e);
                        refresh = false;
                    }

                    // This puts the main query back, with CompanyID, Quarter and Year bound again
                    // whatever the import left in the parameter set.
                    cmd.Parameters.Clear();
                    // Resets the type too, because an exception thrown after switching to the
                    // stored procedure would otherwise leave it set.
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = cmdText;
                    cmd.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                    cmd.Parameters.AddWithValue("@Quarter", solState.ReportingQuarter);
                    cmd.Parameters.AddWithValue("@Year", solState.ReportingYear);

                    // The adapter runs the main query and loads the DataTable that the grid binds
                    // to.
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(dtb);
                    }

                    // Takes the largest gross wage per state and sums those maxima. For example,
                    // state A with rows of 1000 and 800 and state B with 500 gives 1000 + 500 =
                    // 1500.
                    cmd.CommandText = "SELECT SUM(StateMax) FROM ( SELECT MAX(TotQTDStateWages) AS StateMax, statename FROM gssutatotals WHERE CpnyID=@CompanyID " +
                                        "AND RptQtr=@Quarter AND RptYr=@Year AND Active=1 GROUP BY StateName) a";

                    var t = cmd.ExecuteScalar();
                    // With no matching rows, SUM yields DBNull and stateMax stays 0.
                    if (t != null && t != System.DBNull.Value)
                    {
                        stateMax = (double)t;
                    }
                    // Clears the parameters before rebinding the same three values for the
                    // description query.
                    cmd.Parameters.Clear();
                    //get the descriptions of the unemployment tax deductions
                    cmdText = "SELECT g.SUTAId, d.Descr FROM gsSutaTotals g JOIN Deduction d on d.DedId = g.SUTAId " +
                    "WHERE g.CpnyID=@CompanyID AND g.RptQtr=@Quarter AND g.RptYr=@Year AND g.Active=1 ORDER BY g.StateName";
                    cmd.CommandText = cmdText;
                    cmd.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                    cmd.Parameters.AddWithValue("@Quarter", solState.ReportingQuarter);
                    cmd.Parameters.AddWithValue("@Year", solState.ReportingYear);

                    using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var sutaid = reader.GetString("SUTAId").Trim();
                            var descr = reader.GetString("Descr").Trim();
                            // Only the first description seen for a SUTA ID is kept, and later
                            // duplicates are skipped.
                            if (!descrdict.ContainsKey(sutaid))
                                descrdict.Add(sutaid, descr);
                        }
                    }


                }
            }

            // Setting DataSource creates the rows that the warning loop below walks.
            dgvSutaReport.DataSource = dtb;

            //show warnings
            for (var i = 0; i < dgvSutaReport.Rows.Count; i++)
            {
                var row = dgvSutaReport.Rows[i];
                // StateName from the main query is expected to be an abbreviation here, both for
                // the D1/D2 check and as the WageBases key.
                var stateabbr = row.Cells["stateCol"].Value.ToString().Trim();
                var sutaid = row.Cells["sutaIDCol"].Value.ToString().Trim();
                if (descrdict.ContainsKey(sutaid))
                    row.Cells["stateCol"].ToolTipText = descrdict[sutaid];

                var wageBase = row.Cells["wageBaseCol"].Value.ToString();
                bool bWarning = false;
                string toolTip = "";
                // For a row with state XX, the SUTA IDs XXD1 and XXD2 trigger the income-tax
                // warning.
                var incomeTaxLikeCode1 = stateabbr + "D1";
                var incomeTaxLikeCode2 = stateabbr + "D2";

                if (sutaid == incomeTaxLikeCode1 || sutaid == incomeTaxLikeCode2)
                {
                    bWarning = true;
                    toolTip =
                       "The SUTA ID appears to be in the same format as a state income tax. Please confirm that this code is in fact an Unemployment tax before moving on. ";
                }

                // This assigns rather than appends, so an SDI match replaces the income-tax
                // tooltip text.
                if (sutaid.ToLower().Contains("sdi"))
                {
                    bWarning = true;
                    toolTip =
                       "The SUTA ID appears that it might actually be a state disability insurance tax code. Please confirm that this code is in fact an Unemployment tax before moving on. ";

                }

                decimal d;
                // Warns only when the report's wage base matches neither value. For example, with
                // a standard base of 7000 and an alternate of 9000, a report showing 9000 passes
                // but 8000 is flagged. Rows whose state is missing from the service data are not
                // checked.
                if (Decimal.TryParse(wageBase, out d) && WageBases.ContainsKey(stateabbr))
                {
                    var w = WageBases[stateabbr];
                    if (w.Wagebase != d)
                    {
                        if ((w.HasAlternateWagebase && w.AlternateWagebase != d) || w.HasAlternateWagebase == false)
                        {
                            bWarning = true;
                            // Joins with the text that follows to read "Also, the …" after an
                            // earlier warning, or "The …" when it is the only one.
                            var and = toolTip.Length > 0 ? "Also, t" : "T";
                            toolTip = string.Concat(toolTip,
                                and + "he Unemployment Tax Worksheet from Dynamics SL contains a wagebase that appears incorrect.\r\nThe standard ",
                                solState.ReportingYear, " wagebase for ",
                                stateabbr.Trim(), " is ",
                                w.Wagebase.ToString("c"),
                                w.HasAlternateWagebase ? string.Format(" with an alternative wagebase of {0}", w.AlternateWagebase.ToString("c")) : "",
                                " but this report has it listed as ",
                                d.ToString("c"),
                                ". Please be certain this report is correct before continuing on.",
                                "\r\nIf not, remove the report, re-run within Dynamics SL, and click the Refresh button.");
                        }
                    }
                }

                if (bWarning)
                {
                    // Index 1 is the warning icon added second to imageIcons. Rows without a
                    // warning keep the column's blank default image.
                    row.Cells["warningPicCol"].Value = imageIcons.Images[1];
                    row.Cells["warningPicCol"].ToolTipText = toolTip;
                }
            }

            //calc the total for TaxableWages
            var vTotaltaxable = dtb.Compute("SUM(TotQTDTaxableWages)", "");
            // Compute returns DBNull for an empty table, which leaves the taxable total at 0.
            var totTaxable = 0.0;
            if (vTotaltaxable != null && !(vTotaltaxable is DBNull))
            {
                totTaxable = ((double)vTotaltaxable);
            }

            //need to find largest wage value from all grapped rows. This assumes from Sutatotals so that a single employee isn't in two 
            //different states (very rare, but possible)
            //then we just sum those
            lblTotGross.Text = stateMax.ToString("C");
            lblTotTaxable.Text = totTaxable.ToString("C");

            // Clearing the flag means the next automatic reload skips the import.
            refresh = false;
        }


        private void FillFromSLTables()
        {
        }

        /// <summary>
        /// Sets the flag before reloading, which is the only way shown to enable the import branch.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refresh = true;
            FillData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes a report from both the totals and the detail tables for the current company and
        /// period.
        /// </summary>
        private void DeleteState(string state, string sutaId)
        {
            using (var conn = SqlUtils.GetNewConnection(solState.ConnectionString))
            {
                using (var cmd = new SqlCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "DELETE FROM gsSutaTotals WHERE CpnyID=@CompanyID AND RptYr=@Year AND RptQtr=@Quarter AND StateName=@StateName AND SUTAId=@sutaID";
                    cmd.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                    cmd.Parameters.AddWithValue("@Year", solState.ReportingYear);
                    cmd.Parameters.AddWithValue("@Quarter", solState.ReportingQuarter);
                    cmd.Parameters.AddWithValue("@StateName", state);
                    cmd.Parameters.AddWithValue("@sutaID", sutaId);
                    cmd.ExecuteNonQuery();
                    // Reuses the parameters bound for the totals delete, so both deletes match the
                    // same keys.
                    cmd.CommandText = "DELETE FROM gsSutaInfo WHERE CpnyID=@CompanyID AND RptYr=@Year AND RptQtr=@Quarter AND StateName=@StateName AND SUTAId=@sutaID";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #region Nav
        /// <summary>
        /// Returns the help topic key for this page.
        /// </summary>
        public override string WizGetHelp()
        {
            return "SolomonSUTAOptions";
        }
        #endregion

        /// <summary>
        /// Opens the connection if it is not already open, then shows the company email dialog
        /// modally. Errors are only logged.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                var conn = SqlUtils.GetNewConnection(this.solState.ConnectionString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                var x = new Syvetix.SolEFileWizard.WizardPages.Quarterly.CompanyEmail(solState.CompanyID, conn);
                x.ShowDialog();
            }
            catch (Exception ex)
            {
                GSUtils.Logger.WriteToLog("Error showing the company email form", ex);
            }
        }

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored.
        /// </summary>
        private void dgvSutaReport_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            try
            {
                DataGridView dgv = (DataGridView)sender;
                DataGridViewColumn removeColumn = dgv.Columns["removeCol"];
                // Only the Remove column deletes. Any content click on a data row then reloads the
                // grid.
                if (removeColumn.Index == e.ColumnIndex)
                {
                    DataGridViewColumn stateCol = dgv.Columns["stateCol"];
                    DataGridViewColumn sutaCol = dgv.Columns["sutaIDCol"];

                    object state = dgv[stateCol.Index, e.RowIndex].Value;
                    object suta = dgv[sutaCol.Index, e.RowIndex].Value;
                    DeleteState(state.ToString(), suta.ToString());
                }
                // The reload rebinds the grid so a deleted report disappears and the totals are
                // recomputed. Errors here are only logged.
                FillData();
            }
            catch (Exception ex)
            {
                GSUtils.Logger.WriteToLog(ex, "Error after click.");
            }
        }

        private void lblTotTaxable_Click(object sender, EventArgs e)
        {

        }

    }
}
