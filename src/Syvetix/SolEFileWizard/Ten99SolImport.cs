/*
 * Loads a company's 1099-eligible vendors from the Dynamics SL tables into the gs1099 table, shows
 * their totals on a wizard page, and can export that table to Excel for editing. When the page is
 * shown, WizSetupPage empties gs1099, then the loader reads the box maps for each vendor class
 * (GetVendorHash) and walks each vendor balance row. For each row it maps source boxes to 1099
 * boxes, filters amounts through a SOAP threshold check, and inserts one gs1099 row per qualifying
 * balance row. The shared SolWizardState supplies the connection string, company IDs and options,
 * and receives the re-import choice when the page is left.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Syvetix.GSUtils;
using Syvetix.CollectionsEx;
using Syvetix.WizardControl;
using TalveNix.PeldaRelSpace;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Wizard page that fills gs1099 on entry, offers an Excel export of it, and asks whether the
	/// edited file will be re-imported on the next screen.
	/// </summary>
	public class Ten99SolImport : Syvetix.WizardControl.WizardPage {
        /// <summary>
        /// Stays disabled until the gs1099 load in Get1099InfoFromSol has finished, so an export
        /// never reads a half-filled table.
        /// </summary>
        private System.Windows.Forms.Button export;
        /// <summary>
        /// Shared by the load and the export; each one resets it to zero before starting.
        /// </summary>
        private System.Windows.Forms.ProgressBar prog;
        /// <summary>
        /// Read-only box that shows the totals text from SolWizardState.Get1099Totals after each
        /// load.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTotal;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Together with noreimport, decides the Ten99Source value written to the shared state in
        /// WizLeavingPage.
        /// </summary>
        private System.Windows.Forms.RadioButton yesreimport;
        private System.Windows.Forms.RadioButton noreimport;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Shared wizard state, cast from the base State in WizSetupPage; every database method
        /// here reads its connection string and options, so it must be set before any load or
        /// export runs.
        /// </summary>
        private SolWizardState state;
        /// <summary>
        /// Set to false at the start of each load and to true only after at least one gs1099 insert
        /// succeeds.
        /// </summary>
        private bool has1099Vendors;
        /// <summary>
        /// SOAP client for the threshold check, created again each time the page is set up.
        /// </summary>
        private PeldaRelSoapClient WS;

        /// <summary>
        /// The working directory is set to the folder of the executing assembly, so relative file
        /// paths used later in the process resolve there and not wherever the program was started.
        /// This affects the whole process, not only this page.
        /// </summary>
        public Ten99SolImport()
        {
            InitializeComponent();
            Directory.SetCurrentDirectory (
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing ){
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the page. noreimport starts checked, so leaving the page without
        /// touching the radio buttons records "Solomon" as the source.
        /// </summary>
        private void InitializeComponent() {
			this.export = new System.Windows.Forms.Button();
			this.prog = new System.Windows.Forms.ProgressBar();
			this.richTotal = new System.Windows.Forms.RichTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.yesreimport = new System.Windows.Forms.RadioButton();
			this.noreimport = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// export
			// 
			this.export.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.export.Location = new System.Drawing.Point(16, 56);
			this.export.Name = "export";
			this.export.TabIndex = 15;
			this.export.Text = "Export";
			this.export.Click += new System.EventHandler(this.export_Click);
			// 
			// prog
			// 
			this.prog.Location = new System.Drawing.Point(104, 56);
			this.prog.Name = "prog";
			this.prog.Size = new System.Drawing.Size(384, 24);
			this.prog.TabIndex = 18;
			// 
			// richTotal
			// 
			this.richTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.richTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTotal.Location = new System.Drawing.Point(104, 88);
			this.richTotal.Name = "richTotal";
			this.richTotal.ReadOnly = true;
			this.richTotal.Size = new System.Drawing.Size(384, 160);
			this.richTotal.TabIndex = 19;
			this.richTotal.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(504, 32);
			this.label1.TabIndex = 20;
			this.label1.Text = "If you would like to edit or view a detailed Excel output of your 1099 informatio" +
				"n from Dynamics SL, click \'Export\'. To use the edits, save the Excel file and c" +
				"hoose to re-import on the next screen.";
			// 
			// yesreimport
			// 
			this.yesreimport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.yesreimport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.yesreimport.Location = new System.Drawing.Point(424, 256);
			this.yesreimport.Name = "yesreimport";
			this.yesreimport.Size = new System.Drawing.Size(48, 16);
			this.yesreimport.TabIndex = 23;
			this.yesreimport.Text = "Yes";
			// 
			// noreimport
			// 
			this.noreimport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.noreimport.Checked = true;
			this.noreimport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.noreimport.Location = new System.Drawing.Point(480, 256);
			this.noreimport.Name = "noreimport";
			this.noreimport.Size = new System.Drawing.Size(40, 16);
			this.noreimport.TabIndex = 22;
			this.noreimport.TabStop = true;
			this.noreimport.Text = "No";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 256);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(392, 16);
			this.label3.TabIndex = 21;
			this.label3.Text = "Would you like to re-import your changes from Excel on the next screen?";
			// 
			// Ten99SolImport
			// 
			this.Controls.Add(this.yesreimport);
			this.Controls.Add(this.noreimport);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.richTotal);
			this.Controls.Add(this.prog);
			this.Controls.Add(this.export);
			this.Name = "Ten99SolImport";
			this.Size = new System.Drawing.Size(544, 280);
			this.WizDescription = "Review the Dynamics SL totals.  If you need to alter your Dynamics SL 1099s, expo" +
				"rt the file for editing.";
			this.WizTitle = "Dynamics SL Vendor Information";
			this.ResumeLayout(false);
		}

        /// <summary>
        /// Runs each time the page is entered, from either direction. It creates the SOAP client,
        /// takes the shared state, blocks Next and Export, reloads gs1099 from scratch, and then
        /// shows the totals computed from the shared state.
        /// </summary>
        public override void WizSetupPage (NavigationDirection nd) {
            this.WS = new PeldaRelSoapClient();
            Logger.WriteToLog("Setting up 1099 vendors");
            this.prog.Value = 0;
            // This has to come before Get1099InfoFromSol, because the load reads the connection
            // string, company IDs and options from state.
            state = (SolWizardState)State;

            // Next stays disabled during the load; Get1099InfoFromSol turns it back on when it
            // finishes, even after an error.
            WizButtonsDisableNext();

            export.Enabled = false;
            
            // Deletes every gs1099 row and inserts fresh ones, so entering the page again never
            // leaves duplicates.
            Get1099InfoFromSol();
            if (!has1099Vendors) {
                richTotal.Text = "No eligible 1099 vendors were found.";
                richTotal.ForeColor = Color.Red;
            }

            string totText;
            // Totals are taken from the shared state after the load, so they reflect what was just
            // inserted.
            state.Get1099Totals(out totText);
            richTotal.ForeColor = Color.Black;
            richTotal.Text = totText;
        }

        /// <summary>
        /// Stores "Imported" when the user chose Yes, and otherwise "Solomon". "Solomon" is the
        /// same literal the loader writes into the DataSource column.
        /// </summary>
        public override bool WizLeavingPage(NavigationDirection nd) {
            state.Ten99Source = yesreimport.Checked ? "Imported" : "Solomon";

            return base.WizLeavingPage (nd);
        }

        /// <summary>
        /// Returning null means this page gives no help text.
        /// </summary>
        public override string WizGetHelp() {
            return null;
        }

        /// <summary>
        /// Loads each eligible vendor's yearly box amounts into gs1099, one row per vendor and
        /// company balance row. Errors are logged here and rethrown for the caller to show.
        /// </summary>
        private void Get1099InforFromSolCompany() {
            // The flag is cleared first so that a run which inserts nothing leaves it false.
            has1099Vendors = false;
            this.Cursor = Cursors.WaitCursor;
            WizButtonsDisableNext();

            try {
                prog.Value = 0;
                
                //get the boxes to maps for all the vendors
                Hashtable htvmaps = GetVendorHash();

                // Retrieve population of eligible 1099 vendors
                using (SqlConnection cn = new SqlConnection(state.ConnectionString))
                {
                    cn.Open();
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        using (SqlConnection solcn = new SqlConnection(state.ConnectionString))
                        {
                            solcn.Open();
                            using (SqlCommand solcmd = solcn.CreateCommand())
                            {
                                solcmd.CommandType = CommandType.Text;
                                // Box14 comes from CYBox14 when AP_Balances has that column, and
                                // from S4Future04 otherwise. Only the chosen column name is
                                // formatted into the query below; the values are passed as
                                // parameters.
                                string cy = "S4Future04";
                                if (SqlUtils.ExecuteScalarInt("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AP_Balances' AND COLUMN_NAME = 'CYBox14'", solcn) > 0)
                                {
                                    cy = "CYBox14";
                                }
                                // The source boxes are given alias names Box1 to Box14, and these
                                // are exactly the SolBox names the maps use as keys, so
                                // dr.GetString(solomonBox) can read them. A vendor with no class
                                // map gets Mapped = 0 and the default type. A vendor can yield two
                                // rows, one for the reporting company and one for the working
                                // company, and each row is handled and inserted on its own.
                                solcmd.CommandText = String.Format("SELECT v.VendId as VendorID, CASE WHEN vm.Ten99Type IS NULL THEN 0 ELSE 1 END AS Mapped, COALESCE(vm.Ten99Type, @DefaultType) as Ten99Type, v.ClassID as ClassID, v.TIN, v.TaxRegNbr, v.Name, v.RemitName, v.Addr1, v.RemitAddr1, v.Addr2, v.RemitAddr2, v.City, v.RemitCity, v.State, v.RemitState, v.Zip, v.RemitZip, ap.CyBox00 AS Box1, ap.CyBox01 AS Box2, ap.CyBox02 AS Box3, ap.CyBox03 AS Box4, ap.CyBox04 AS Box5, ap.CyBox05 AS Box6, ap.CyBox06 AS Box7, ap.CyBox07 AS Box8, ap.CyBox09 AS Box10, ap.S4Future03 AS Box13, ap.{0} AS Box14, v.User1 AS User1, v.User2 as User2, v.User3 as User3, v.User4 as User4 FROM Vendor v LEFT OUTER JOIN gsVendorClassMap vm ON vm.VendorClass=v.ClassID AND vm.CompanyID=@CompanyID JOIN AP_Balances ap ON ap.VendID=v.VendID WHERE v.Vend1099 = 1 AND (ap.CpnyID=@CompanyID OR ap.CpnyID=@WorkingCompanyID)", cy);
                                solcmd.Parameters.AddWithValue("@CompanyID", state.CompanyID);
                                solcmd.Parameters.AddWithValue("@WorkingCompanyID", state.WorkingCompanyID);
                                // A null or empty default type falls back to "MISC"; GetVendorHash
                                // uses the same rule for the gsDefault map.
                                solcmd.Parameters.AddWithValue("@DefaultType", (state.Ten99DefaultType == null || state.Ten99DefaultType == "" ? "MISC" : state.Ten99DefaultType));
                                Logger.WriteToLog(String.Format("Parameters: CompanyId: {0}. Sql To Run:\r\n{1}", state.CompanyID, solcmd.CommandText));
                                using (GSSqlDataReader dr = (GSSqlDataReader)solcmd.ExecuteReader()) {

                                    while (dr.Read())
                                    {
                                        string vendorId = dr.GetString("VendorID");
                                        Logger.WriteToLog("Found vendor: " + vendorId);
                                        int mapped = dr.GetInt("Mapped");
                                        string ten99type = dr.GetString("Ten99Type");
                                        // A default type other than MISC replaces the type of
                                        // every vendor, including vendors whose class is mapped to
                                        // some other type.
                                        if (!String.IsNullOrEmpty(state.Ten99DefaultType) && state.Ten99DefaultType != "MISC")
                                        {
                                            ten99type = state.Ten99DefaultType;
                                        }
                                        string vendorClass = dr.GetString("ClassID");
                                        // The class-specific map wins when the class has one;
                                        // otherwise the gsDefault map built in GetVendorHash is
                                        // used. Without either (unmapped vendors excluded) the
                                        // vendor is skipped.
                                        VendorMaps vm = (VendorMaps)htvmaps["gsDefault"];
                                        if (htvmaps.ContainsKey(vendorClass)) {
                            		        vm = (VendorMaps)htvmaps[vendorClass];
                                        }
                                        if (vm == null) {
                                            Logger.WriteToLog(String.Format("Vendor {0} was skipped because his vendorclass {1} has no map and unmapped vendors are excluded.", vendorId, vendorClass));
                                            continue;
                                        }
                                        Logger.WriteToLog("We have a vendor map");
                                        string nameControl = "";

                                        // When TIN is empty and the option is on, the tax
                                        // registration number is used in its place.
                                        string tin = dr.GetString("TIN");
                                        if (tin == String.Empty && state.Ten99TryRegistrationNumberForTIN)
                                            tin = dr.GetString("TaxRegNbr");
                                        
                                        // The class TIN type is the default, and the TIN's
                                        // punctuation can override it. "12-3456789" (length 10,
                                        // '-' at index 2) becomes EIN. "123-45-6789" (length 11,
                                        // '-' at indexes 3 and 6) becomes SSN. A bare nine-digit
                                        // TIN keeps the class type.
                                        string tinType = vm.TINType;
                                        if (tin.Length > 9) {
                                            if (tin[2] == '-' || tin[2] == ' ') {
                                                tinType = "EIN";
                                            }
                                            else if (tin.Length > 10 && tin[3] == '-' && tin[6] == '-') {
                                                tinType = "SSN";
                                            }
                                        }

                                        string name1 = String.Empty;
                                        string name2 = String.Empty;
                                        string address1 = String.Empty;
                                        string address2 = String.Empty;
                                        string city = String.Empty;
                                        string vendorState = String.Empty;
                                        string zip = String.Empty;
                                        string zipExt = String.Empty;
                                        // Any value other than "Main" takes the name and address
                                        // from the remit-to fields.
                                        if (this.state.Ten99AddressSource == "Main") {
                                            name1 = dr.GetString("Name");
                                            address1 = dr.GetString("Addr1");
                                            address2 = dr.GetString("Addr2");
                                            city = dr.GetString("City");
                                            vendorState = dr.GetString("State");
                                            zip = dr.GetString("Zip");
                                        }
                                        else {
                                            name1 = dr.GetString("RemitName");
                                            address1 = dr.GetString("RemitAddr1");
                                            address2 = dr.GetString("RemitAddr2");
                                            city = dr.GetString("RemitCity");
                                            vendorState = dr.GetString("RemitState");
                                            zip = dr.GetString("RemitZip");
                                        }
                                        try {
                                            // A longer ZIP is split into five digits and an
                                            // extension with dashes removed. For example,
                                            // "12345-6789" becomes zip "12345" and zipExt "6789".
                                            if (zip.Length > 5) {
                                                zipExt = zip.Substring(5).Replace("-", String.Empty);
                                                zip = zip.Substring(0, 5);
                                            }
                                        }
                                        catch {
                                        }

                                        // htBoxAmt collects the amount for each 1099 box, and
                                        // colNames lists the same keys in insert order, so the
                                        // column list and the parameter names always match.
                                        Hashtable htBoxAmt = new Hashtable();
                                        string colNames = String.Empty;

                                        // A class map may have no boxes for the vendor's type;
                                        // GetInnerHash returns null then and the row is skipped.
                                        if(vm.typesnBoxes.GetInnerHash(ten99type) == null) {
                                            Logger.WriteToLog(String.Format("Vendor {0} was skipped because the ten99type, {1}, which was assigned to his vendorclass {2}, did not have any boxes mapped.", vendorId, ten99type, vendorClass));
                                            continue;
                                        }

                                        foreach(string solomonBox in vm.typesnBoxes.GetInnerHash(ten99type).Keys) {
                                            string tenNinetyBox = (string)vm.typesnBoxes[ten99type, solomonBox];
                                            // Empty amounts are skipped, and so are amounts that
                                            // TryDecimal reads as zero, so zero boxes never become
                                            // columns.
                                            string amt = dr.GetString(solomonBox);
                                            if(amt.Trim() == String.Empty)
                                                continue;
                                            decimal val = 0;
                                            if( MathUtils.TryDecimal(amt, out val) && val == 0 )
                                                continue;
                                            // BOX16A, BOX17A and BOX18A skip the threshold check.
                                            // For the other boxes the service receives the box
                                            // name after its first three characters, so "BOX7" is
                                            // sent as "7", together with the type, the amount and
                                            // the reporting year.
                                            if (!this.state.Ten99IncludeUnderThreshhold && tenNinetyBox != "BOX16A" && tenNinetyBox != "BOX17A" && tenNinetyBox != "BOX18A") {
                                                bool include = WS.Include1099("YOUR_SERVICE_KEY", ten99type, tenNinetyBox.Substring(3), amt, state.ReportingYear);
                                                if (!include) {
                                                    Logger.WriteToLog(String.Format("A box for vendor with ID {0} was skipped because his amount ({1}) for box {2} was under the threshhold.", vendorId, amt, tenNinetyBox));
                                                    continue;
                                                }
                                            }
                                            // Source boxes mapped to the same 1099 box add up
                                            // in it.
                                            if (htBoxAmt.ContainsKey(tenNinetyBox)) {
                                                // The amounts are added as decimals and stored back
                                                // as text. For example, Box1 "100" and Box3 "50"
                                                // both mapped to BOX7 leave BOX7 at "150". The
                                                // Ten99State copy of BOX17A is kept equal to the
                                                // summed value.
                                                amt = (decimal.Parse(htBoxAmt[tenNinetyBox].ToString()) + decimal.Parse(amt)).ToString();
                                                htBoxAmt[tenNinetyBox] = amt;
                                                if (tenNinetyBox == "BOX17A")
                                                    htBoxAmt["Ten99State"] = amt;
                                                continue;
                                            }
                                            // The first amount for a box creates its entry and
                                            // column. BOX17A is also written to the Ten99State
                                            // column with the same value.
                                            htBoxAmt.Add(tenNinetyBox, amt);
                                            colNames += tenNinetyBox + ", ";
                                            if (tenNinetyBox == "BOX17A") {
                                            	htBoxAmt.Add("Ten99State", amt);
                                            	colNames += "Ten99State, ";
                                            }
                                        }
                                        // Reached when every mapped box was empty, zero or under
                                        // the threshold; such a vendor gets no row.
                                        if (htBoxAmt.Count == 0) {
                                            Logger.WriteToLog(String.Format("Vendor with ID {0} was skipped because no amounts were above the threshhold", vendorId));
                                            continue;
                                        }
                                        // Removes the trailing ", ". For example, "BOX1, BOX7, "
                                        // becomes "BOX1, BOX7".
                                        colNames = colNames.Substring(0, colNames.Length-2);
                                        Logger.WriteToLog("About to substring some things");
                                        // Each value is cut to a fixed maximum length before the
                                        // insert; for example, a 45-character name keeps its first
                                        // 40 characters.
                                        if (vendorId.Length > 15) vendorId = vendorId.Substring(0, 15);
                                        if (ten99type.Length > 10) ten99type = ten99type.Substring(0, 10);
                                        if (vendorClass.Length > 11) vendorClass = vendorClass.Substring(0, 11);
                                        if (nameControl.Length > 4) nameControl = nameControl.Substring(0, 4);
                                        if (tin.Length > 25) tin = tin.Substring(0, 25);
                                        if (tinType.Length > 4) tinType = tinType.Substring(0, 4);
                                        if (name1.Length > 40) name1 = name1.Substring(0, 40);
                                        if (name2.Length > 40) name2 = name2.Substring(0, 40);
                                        if (address1.Length > 40) address1 = address1.Substring(0, 40);
                                        if (address2.Length > 40) address2 = address2.Substring(0, 40);
                                        if (city.Length > 40) city = city.Substring(0, 40);
                                        if (vendorState.Length > 2) vendorState = vendorState.Substring(0, 2);
                                        if (zip.Length > 5) zip = zip.Substring(0, 5);
                                        if (zipExt.Length > 4) zipExt = zipExt.Substring(0, 4);

                                        // Turns "BOX1, BOX7" into "@BOX1, @BOX7", which matches
                                        // the parameters added from the htBoxAmt keys below.
                                        string cmdValuesText = "@"+colNames.Replace(", ", ", @");
                                        // Only box names taken from the maps are built into the
                                        // SQL text; all the values are parameters. DataSource is
                                        // fixed to 'Solomon' for rows loaded here.
                                        string sql = @"INSERT INTO gs1099 (VendorID, Ten99Type, DataSource, VendorClass, NameControl, TIN, TINType, VendorName, VendorName2, Address1, Address2, City, State, Zip, ZipExt, " + colNames + ") VALUES(@VendorID, @Ten99Type, 'Solomon', @VendorClass, @NameControl, @TIN, @TINType, @VendorName, @VendorName2, @Address1, @Address2, @City, @State, @Zip, @ZipExt, " + cmdValuesText + ")";

                                        cmd.CommandType = CommandType.Text;
                                        cmd.CommandText = sql;
                                        // cmd is reused for every vendor, so the previous vendor's
                                        // parameters have to be cleared first.
                                        cmd.Parameters.Clear();

                                        cmd.Parameters.AddWithValue("@VendorID", vendorId);
                                        cmd.Parameters.AddWithValue("@Ten99Type", ten99type);
                                        cmd.Parameters.AddWithValue("@VendorClass", vendorClass);
                                        cmd.Parameters.AddWithValue("@NameControl", nameControl);
                                        cmd.Parameters.AddWithValue("@TIN", tin);
                                        cmd.Parameters.AddWithValue("@TINType", tinType);
                                        cmd.Parameters.AddWithValue("@VendorName", name1);
                                        cmd.Parameters.AddWithValue("@VendorName2", name2);
                                        cmd.Parameters.AddWithValue("@Address1", address1);
                                        cmd.Parameters.AddWithValue("@Address2", address2);
                                        cmd.Parameters.AddWithValue("@City", city);
                                        cmd.Parameters.AddWithValue("@State", vendorState);
                                        cmd.Parameters.AddWithValue("@Zip", zip);
                                        cmd.Parameters.AddWithValue("@ZipExt", zipExt);

                                        foreach (string tenNinetyBox in htBoxAmt.Keys)
                                        {
                                            // Amounts are passed as strings, and SQL Server
                                            // converts them to the types of the box columns.
                                            cmd.Parameters.AddWithValue("@" + tenNinetyBox, htBoxAmt[tenNinetyBox].ToString());
                                        }

                                        try
                                        {
                                            // A failed insert is logged and the loop goes on to
                                            // the next vendor, so one bad row does not stop the
                                            // load.
                                            cmd.ExecuteNonQuery();
                                            has1099Vendors = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.WriteToLog("Error inserting vendor (" + vendorId + ") into gs1099", ex);
                                        }

                                    }
                                }

                            }

                        }
                    }
                }

            } catch (Exception e) {
                Logger.WriteToLog("Error Getting 1099 info", e);
                // After logging, the exception is rethrown so that Get1099InfoFromSol can show it
                // and still re-enable the page.
                throw;
            }
        }

        /// <summary>
        /// Builds the vendor class maps from gsVendorClassMap joined to gsTypeBoxMap for the
        /// company. Unless unmapped vendors are excluded, it also adds a "gsDefault" entry used for
        /// classes with no map.
        /// </summary>
        private Hashtable GetVendorHash() {
            Hashtable ht = new Hashtable();

            using (SqlConnection cn = new SqlConnection(state.ConnectionString))
            {
                cn.Open();
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "SELECT * FROM gsVendorClassMap vc JOIN gsTypeBoxMap tb ON tb.CompanyID=vc.CompanyID AND tb.Ten99Type=vc.Ten99Type WHERE vc.CompanyID=@CompanyID";
                    cmd.Parameters.AddWithValue("@CompanyID", state.CompanyID);
                    using(SqlDataReader dr = cmd.ExecuteReader()) {
                        while (dr.Read()) {
                            string vendorClass = dr["VendorClass"].ToString().Trim();
                            // The first row seen for a class sets its TIN type; TIN types on later
                            // rows for the same class are ignored.
                            if (!ht.ContainsKey(vendorClass)) {
                                string tinType = dr["TINType"].ToString().Trim();
                                ht[vendorClass] = new VendorMaps(tinType);
                            }
                            string ten99type = dr["Ten99Type"].ToString().Trim();
                            string solomonbox = dr["SolBox"].ToString().Trim();
                            string ten99box = dr["Ten99Box"].ToString().Trim();
                            VendorMaps vm = (VendorMaps)ht[vendorClass];
                            // Duplicate (type, source box) pairs are skipped, so the first 1099
                            // box read for a pair is the one kept.
                            if (!vm.typesnBoxes.Contains(ten99type, solomonbox)) {
                                vm.typesnBoxes.Add(ten99type, solomonbox, ten99box);
                            }
                        }
                    }
                    // With unmapped vendors excluded there is no gsDefault entry, and the loader
                    // skips vendors whose class has no map.
                    if (!state.Ten99ExcludeUnmapped) {
                        string defaultType = (state.Ten99DefaultType == null || state.Ten99DefaultType == "" ? "MISC" : state.Ten99DefaultType);
                        // A null or empty default TIN type falls back to "EIN".
                        string tinType = (state.Ten99DefaultTINType == null || state.Ten99DefaultTINType == "" ? "EIN" : state.Ten99DefaultTINType);
                        if (state.Ten99RemapDefaultBoxes) {
                            // cmd can be reused here because the first reader was disposed at the
                            // end of its using block.
                            cmd.CommandText = "SELECT * FROM gs1099DefaultBoxMap WHERE CompanyID=@CompanyID";
                            using(SqlDataReader dr1 = cmd.ExecuteReader()) {
                                VendorMaps vm = new VendorMaps(tinType);
                                while (dr1.Read()) {
                                    string solomonbox = dr1["SolBox"].ToString().Trim();
                                    string ten99box = dr1["Ten99Box"].ToString().Trim();
                                    vm.typesnBoxes.Add(defaultType, solomonbox, ten99box);
                                }
                                // If gs1099DefaultBoxMap has no rows for the company, gsDefault
                                // has no boxes, and the loader skips unmapped vendors because
                                // GetInnerHash returns null.
                                ht.Add("gsDefault", vm);
                            }
                        }
                        else {
                            // Fixed one-to-one map from each selected source alias to the 1099 box
                            // of the same number. For example, Box7 goes to BOX7.
                            VendorMaps vm = new VendorMaps(tinType);
                            vm.typesnBoxes.Add(defaultType, "Box1", "BOX1");
                            vm.typesnBoxes.Add(defaultType, "Box2", "BOX2");
                            vm.typesnBoxes.Add(defaultType, "Box3", "BOX3");
                            vm.typesnBoxes.Add(defaultType, "Box4", "BOX4");
                            vm.typesnBoxes.Add(defaultType, "Box5", "BOX5");
                            vm.typesnBoxes.Add(defaultType, "Box6", "BOX6");
                            vm.typesnBoxes.Add(defaultType, "Box7", "BOX7");
                            vm.typesnBoxes.Add(defaultType, "Box8", "BOX8");
                            vm.typesnBoxes.Add(defaultType, "Box10", "BOX10");
                            vm.typesnBoxes.Add(defaultType, "Box13", "BOX13");
                            vm.typesnBoxes.Add(defaultType, "Box14", "BOX14");
                            ht.Add("gsDefault", vm);
                        }
                    }

                }
            }
            return ht;
        }
        
        // Clear 1099 table and reinsert the company's vendor information.
        private void Get1099InfoFromSol() {

            // The wait cursor and the disabled Next button cover both the delete and the reload.
            this.Cursor = Cursors.WaitCursor;
            WizButtonsDisableNext();

            try
            {
                prog.Value = 0;

                using (SqlConnection cn = new SqlConnection(state.ConnectionString))
                {
                    cn.Open();
                    // Clear 1099 table.
                    string sql = "DELETE FROM gs1099";
                    SqlCommand cmd = new SqlCommand(sql, cn);
                    cmd.ExecuteNonQuery();
                }
                // Go to another method.
                Get1099InforFromSolCompany();
            }
            catch (UserFriendlyException ufe)
            {
                Logger.WriteToLog(ufe, "Error while retrieving 1099 info.");
                this.Cursor = Cursors.Default;
                VisualUtils.ShowError(ufe.Message, "Error");
            }
            catch (Exception e2)
            {
                Logger.WriteToLog(e2, "Error while retrieving 1099 information");
                this.Cursor = Cursors.Default;
                MessageBox.Show("There was an unexpected error while trying to retrieve 1099 information.", "Unexpected Error");
            }

            // Runs after success or a handled error, so the user can move on or export whatever
            // rows were inserted.
            WizButtonsEnableNext();
            export.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads the non-empty columns of gs1099 and writes them to Excel. The progress bar goes up
        /// one step for each stage: building the SQL, reading, and writing.
        /// </summary>
        private void export_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            Logger.WriteToLog("Exporting 1099 file");
            try{
                prog.Value = 0;
                using (SqlConnection cn = new SqlConnection(state.ConnectionString))
                {
                    cn.Open();
                    prog.Maximum = 3;
                    prog.Value = 0;
                    String sql = SqlUtils.GetNonEmptyColumnsSql("gs1099", cn);
                    prog.Increment(1);
                    DataTable dt = SqlUtils.ExecuteReader(sql, cn);
                    prog.Increment(1);
                    // The table is handed to SqlUtils with the remaining arguments left empty.
                    SqlUtils.WriteTableToExcel(dt, "", "", "");
                    prog.Increment(1);
                    prog.Value = prog.Maximum;
                    // The row count comes from the DataTable that was written, not from a separate
                    // query.
                    Logger.WriteToLog("Finished writing " + dt.Rows.Count + " rows to 1099 file.");
                }

            } catch (UserFriendlyException ufe) {
                Logger.WriteToLog(ufe, "Error while exporting 1099 File");
                MessageBox.Show(ufe.Message);
            } catch (Exception ex) {
                Logger.WriteToLog(ex, "Error while exporting 1099 File");
                MessageBox.Show("There was an error exporting your 1099 information.", "Error Exporting 1099s");
            }
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Box mapping for one vendor class. TINType is the class default, which a punctuated TIN can
    /// override, and typesnBoxes maps a 1099 type and a source box alias to a 1099 box name.
    /// </summary>
    public class VendorMaps {
        public string TINType;
        public HashDouble typesnBoxes;

        public VendorMaps(string TINType) {
	        this.TINType = TINType;
            typesnBoxes = new HashDouble();
        }
    }
}
