/*
 * Imports vendor 1099 data from a spreadsheet or tab-delimited file into the gs1099 table and
 * shows the resulting totals on a wizard page. When the user browses to a file, bBrowse_Click
 * builds a fresh VendorBoxCollection from the box definitions the web service returns, empties
 * gs1099 and reads the table's column names. It then calls Matchup once on the file headers, and
 * for each row calls FillFromLine and PrepareInsertCommand before running the insert. The
 * collection is shared scratch state: each VendorBox's Mark and Val are overwritten per row, so
 * Matchup has to run before any row is filled. Next is enabled only after the whole file loads
 * without an exception.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Syvetix.GSUtils;
using Syvetix.GSUtils.IO;
using Syvetix.WizardControl;
using TalveNix.PeldaRelSpace;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// Wizard page whose Next button is disabled on forward entry and re-enabled only by a
	/// completed import.
	/// </summary>
	public class Ten99ExcelImport : WizardPage
	{
		private const string ServiceKey = "YOUR_SERVICE_KEY";

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bBrowse;
		private System.Windows.Forms.Label labFileName;
		/// <summary>
		/// Set in WizSetupPage; bBrowse_Click reads its ConnectionString, so the page must be set
		/// up before the user browses.
		/// </summary>
		private SolWizardState state;
		private System.Windows.Forms.RichTextBox richTotal;
		private System.Windows.Forms.ProgressBar prog;
		private System.Windows.Forms.LinkLabel linkFormat;
		/// <summary>
		/// Replaced on every successful browse; holds the box definitions, any BOX columns Matchup
		/// added, and the values of the row being inserted.
		/// </summary>
		private VendorBoxCollection icc;

		public Ten99ExcelImport()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd) 
		{
			state = (SolWizardState) State;
			// Only forward entry resets the page; coming back from a later page keeps the shown
			// totals and the Next state.
			if ( nd == NavigationDirection.Forward ) 
			{
				richTotal.Text = "";
				prog.Value = 0;
				WizButtonsDisableNext();
			}
		}

		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd) 
		{
			return true; 
		}

		public override string WizGetHelp() 
		{
			return "1099Import";
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.bBrowse = new System.Windows.Forms.Button();
            this.labFileName = new System.Windows.Forms.Label();
            this.richTotal = new System.Windows.Forms.RichTextBox();
            this.prog = new System.Windows.Forms.ProgressBar();
            this.linkFormat = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(472, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please Browse to your 1099 Excel spreadsheet or tab-delimited file that contains " +
                "your vendor information.  ";
            // 
            // bBrowse
            // 
            this.bBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bBrowse.Location = new System.Drawing.Point(16, 56);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(75, 23);
            this.bBrowse.TabIndex = 1;
            this.bBrowse.Text = "Browse";
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // labFileName
            // 
            this.labFileName.Location = new System.Drawing.Point(104, 56);
            this.labFileName.Name = "labFileName";
            this.labFileName.Size = new System.Drawing.Size(392, 23);
            this.labFileName.TabIndex = 2;
            this.labFileName.Visible = false;
            // 
            // richTotal
            // 
            this.richTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.richTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTotal.Location = new System.Drawing.Point(104, 88);
            this.richTotal.Name = "richTotal";
            this.richTotal.ReadOnly = true;
            this.richTotal.Size = new System.Drawing.Size(384, 176);
            this.richTotal.TabIndex = 3;
            this.richTotal.Text = "";
            // 
            // prog
            // 
            this.prog.Location = new System.Drawing.Point(104, 56);
            this.prog.Name = "prog";
            this.prog.Size = new System.Drawing.Size(384, 24);
            this.prog.TabIndex = 5;
            // 
            // linkFormat
            // 
            this.linkFormat.Location = new System.Drawing.Point(75, 37);
            this.linkFormat.Name = "linkFormat";
            this.linkFormat.Size = new System.Drawing.Size(272, 16);
            this.linkFormat.TabIndex = 6;
            this.linkFormat.TabStop = true;
            this.linkFormat.Text = "What does my Excel file need to look like?";
            this.linkFormat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFormat_LinkClicked);
            // 
            // Ten99ExcelImport
            // 
            this.Controls.Add(this.prog);
            this.Controls.Add(this.linkFormat);
            this.Controls.Add(this.richTotal);
            this.Controls.Add(this.labFileName);
            this.Controls.Add(this.bBrowse);
            this.Controls.Add(this.label1);
            this.Name = "Ten99ExcelImport";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Browse to your file in order to import it.";
            this.WizTitle = "Import Vendor Information";
            this.ResumeLayout(false);

		}
        #endregion
        /// <summary>
        /// Wraps the list of VendorBox definitions; each box doubles as a slot for the current row,
        /// with Mark recording whether it was matched or filled and Val holding the value to
        /// insert.
        /// </summary>
        public class VendorBoxCollection
        {
            private ArrayList vendorBoxes;

            /// <summary>
            /// Compares with case and spaces ignored against the box name and then each alternate
            /// name, so a header "Box 1" matches a box named "BOX1"; a null or blank header never
            /// matches.
            /// </summary>
            public bool Matches(VendorBox vb, string theirName)
            {
                if (theirName == null || theirName.Trim() == String.Empty)
                    return false;
                
                theirName = theirName.ToUpper().Replace(" ", "");
                if (theirName == vb.Name.ToUpper().Replace(" ", "")) 
                {
                    return true;
                }
                if (vb.AltNames != null)
                {
                    foreach (string alt in vb.AltNames)
                    {
                        if (alt.ToUpper().Replace(" ", "") == theirName)                    
                            return true;
                    }
                }
                return false;
            }
            public VendorBoxCollection()
            {
                PeldaRelSoapClient proxy = new PeldaRelSoapClient();
                // Calls the web service during construction, so any network or service error
                // surfaces to whoever creates the collection.
                vendorBoxes = new ArrayList(proxy.GetVendorBoxes(ServiceKey));
            }

            public ArrayList VendorBoxes
            {
                get
                {
                    return vendorBoxes;
                }
            }
            public void ClearMarks()
            {
                foreach (VendorBox box in this.VendorBoxes)
                {
                    box.Mark = false;
                }
            }
            void ClearValues()
            {
                foreach (VendorBox box in this.VendorBoxes)
                {
                    box.Val = null;
                }
            }
            /// <summary>
            /// Returns the first box in list order that matches, so when two boxes accept the same
            /// name the earlier one wins; null when none match.
            /// </summary>
            public VendorBox FindMatch(string theirname)
            {
                foreach (VendorBox vb in this.VendorBoxes)
                {
                    if (this.Matches(vb, theirname))                        
                        return vb;
                }
                return null;
            }
            /// <summary>
            /// Fills boxes for one row: each key of the row hash is matched to a box, then
            /// unmatched boxes get defaults, with a literal DefaultValue taking precedence over
            /// DefaultColumn.
            /// </summary>
            public void FillFromLine(Hashtable line)
            {
                // Both resets are needed because the same box objects are reused for every row;
                // without them a value from the previous row would be inserted again.
                this.ClearMarks();
                this.ClearValues();
                foreach (string s in line.Keys)
                {
                    VendorBox vb = FindMatch(s);
                    if (vb != null)
                    {
                        vb.Val = line[s];
                        vb.Mark = true;
                    }
                }
                // defaults
                foreach (VendorBox vb in this.VendorBoxes)
                {
                    // A box filled from its literal DefaultValue stays unmarked, so another box
                    // whose DefaultColumn points at it still copies its Val.
                    if (!vb.Mark && vb.DefaultValue != null && vb.DefaultValue.Trim() != String.Empty)
                    {
                        vb.Val = vb.DefaultValue;
                        continue;
                    }
                    // DefaultColumn copies another box's current Val, which includes defaults
                    // applied earlier in this loop only when that box comes first in the list.
                    if (!vb.Mark && vb.DefaultColumn != null && vb.DefaultColumn != String.Empty)
                    {
                        VendorBox vb2 = FindMatch(vb.DefaultColumn);
                        if (vb2 == null)
                        {
                            // The box keeps a null Val here, so it is left out of the insert.
                            Logger.WriteToLog("I was told to fill up "+ vb.Name + " from a default 1099 column of " + vb.DefaultColumn + ", but i couldn't find that column...");
                        }
                        else
                        {
                            vb.Val = vb2.Val;
                            // If the source box is empty, fall back to the source box's own
                            // DefaultValue.
                            if (vb.Val == null || vb.Val.ToString().Trim() == String.Empty)
                            {
                                if (vb2.DefaultValue != null)
                                    vb.Val = vb2.DefaultValue;
                            }
                            vb.Mark = true;
                        }
                        continue;
                    }
                }

            }
            /// <summary>
            /// Builds the same insert as PrepareInsertCommand but with values written into the SQL
            /// text; strings are quoted and embedded apostrophes doubled.
            /// </summary>
            public string GenerateInsertSQL(string tablename)
            {
                string sqlt = "INSERT INTO " + tablename + " (DataSource, ";
                string sqlv = "VALUES ('Imported', ";
                foreach (VendorBox vb in this.VendorBoxes)
                {
                    if (vb.Val != null)
                    {
                        sqlt += vb.Name + ", ";
                        string sqlvalue = vb.Val.ToString();
                        // Any box named BOX... is forced to a 30-character string whatever type
                        // the service gave, and the change stays on the box object.
                        if (vb.Name.StartsWith("BOX"))
                        {
                            vb.Type = "string";
                            vb.Length = 30;
                        }
                        switch (vb.Type)
                        {
                            case "bool":
                                // Only the first character counts: "Yes" gives "y" and so 1, "No"
                                // gives 0; an empty value is left as it is.
                                if (sqlvalue.Length > 0)
                                {
                                    sqlvalue = sqlvalue.ToLower().Substring(0, 1);
                                    if (sqlvalue == "1" || sqlvalue == "t" || sqlvalue == "x" || sqlvalue == "y")
                                    {
                                        sqlvalue = "1";
                                    }
                                    else
                                    {
                                        sqlvalue = "0";
                                    }
                                }
                                break;
                            case "string":
                                // Double quotes are removed and the text is cut to Length before
                                // apostrophes are doubled, so the stored value fits Length even if
                                // the literal is longer.
                                sqlvalue = sqlvalue.Replace("\"", "");
                                if (sqlvalue.Length > vb.Length)
                                    sqlvalue = sqlvalue.Substring(0, vb.Length);
                                sqlvalue = sqlvalue.Replace("'", "''");
                                sqlvalue = "'" + sqlvalue + "'";
                                break;
                            case "int":
                                int i = 0;
                                // Text that does not parse as an integer is stored as 0.
                                if (!MathUtils.TryInt(sqlvalue, out i))
                                    sqlvalue = "0";
                                else
                                    sqlvalue = i.ToString();
                                break;
                            case "decimal":
                                decimal d = 0;
                                if (!MathUtils.TryDecimal(sqlvalue, out d))
                                    sqlvalue = "0";
                                else
                                    sqlvalue = d.ToString();
                                break;

                        }
                        sqlv += sqlvalue + ", ";
                    }
                }
                // With no values at all this still yields "INSERT INTO t (DataSource) VALUES
                // ('Imported')", because the prefixes end in ", ".
                sqlt = sqlt.Substring(0, sqlt.Length - 2); // remove the comma and space
                sqlt = sqlt + ")";
                sqlv = sqlv.Substring(0, sqlv.Length - 2); // remove the comma and space
                sqlv = sqlv + ")";
                return sqlt + " " + sqlv;
            }
            /// <summary>
            /// Checks the file headers against the boxes: returns a message for the user on a
            /// missing requirement, null when the file is usable, and throws when two headers claim
            /// the same box.
            /// </summary>
            public string Matchup(ArrayList theirheaders, ArrayList mycols)
            {
                bool foundone = false;
                // Marks are reset so that Mark here means matched by a header in this file.
                this.ClearMarks();
                foreach (string th in theirheaders)
                {
                    if (th == null || th == String.Empty) 
                        continue;

                    bool foundmatch = false;
                    foreach (VendorBox vb in this.vendorBoxes)
                    {
                        if (Matches(vb, th))
                        {
                            // A second header that matches an already-marked box is rejected; one
                            // header matching several different boxes is accepted.
                            if (vb.Mark)
                            {
                                throw new UserFriendlyException("The vendor import file contains multiple columns that could both be read as a '" + vb.Name + "'.  Please remove one of these columns and re-import.");
                            }

                            vb.Mark = true;
                            foundmatch = true;
                        }
                    }
                    if (foundmatch)
                        continue;

                    // The replacement runs before upper-casing, so only the upper-case spelling
                    // "PAYMENTAMOUNT" is rewritten; "PAYMENTAMOUNT3" becomes "BOX3".
                    string mebox = th.Replace("PAYMENTAMOUNT", "BOX");
                    mebox = mebox.ToUpper().Replace(" ", "");
                    // A header that matches no box becomes a new box only if gs1099 has a column
                    // of that exact upper-case name, e.g. "Box 3" becomes "BOX3".
                    if (mebox.StartsWith("BOX") && mycols.Contains(mebox))
                    {
                        VendorBox vb = new VendorBox();
                        vb.Name = mebox;
                        vb.Mark = true;
                        // foundone is set only for headers that become new boxes, not for headers
                        // that matched an existing box.
                        foundone = true;
                        this.vendorBoxes.Add(vb);
                    }
                }
                // Reports only the first required box that no header matched.
                foreach (VendorBox vb in this.vendorBoxes)
                {
                    if (vb.Required && !vb.Mark)
                        return vb.MissingMsg;
                }
                if (!foundone)
                {
                    return "You must include columns with money amounts for at least one box on your form.  For instance, a column called 'Box1' would contain the amount to be placed in Box1 on the vendor's form.";
                }
                return null;
            }
        }

        private static void PrepareInsertCommand(SqlCommand cmd, VendorBoxCollection boxes, string tablename)
        {
            string sqlt = "INSERT INTO " + tablename + " (DataSource, ";
            string sqlv = "VALUES ('Imported', ";
            // The command is reused for every row, so the previous row's parameters must be
            // dropped first.
            cmd.Parameters.Clear();
            int n = 0;
            foreach (VendorBox vb in boxes.VendorBoxes)
            {
                if (vb.Val == null)
                    continue;
                sqlt += vb.Name + ", ";
                string sqlvalue = vb.Val.ToString();
                object pvalue = sqlvalue;
                if (vb.Name.StartsWith("BOX"))
                {
                    vb.Type = "string";
                    vb.Length = 30;
                }
                switch (vb.Type)
                {
                    case "bool":
                        if (sqlvalue.Length > 0)
                        {
                            string c = sqlvalue.ToLower().Substring(0, 1);
                            // e.g. "True" gives "t" and so 1; an empty string skips this and the
                            // parameter stays the empty string.
                            pvalue = (c == "1" || c == "t" || c == "x" || c == "y") ? 1 : 0;
                        }
                        break;
                    case "string":
                        sqlvalue = sqlvalue.Replace("\"", "");
                        if (sqlvalue.Length > vb.Length)
                            sqlvalue = sqlvalue.Substring(0, vb.Length);
                        pvalue = sqlvalue;
                        break;
                    case "int":
                        int i = 0;
                        pvalue = MathUtils.TryInt(sqlvalue, out i) ? i : 0;
                        break;
                    case "decimal":
                        decimal d = 0;
                        // 0m keeps the fallback boxed as a decimal, the same type as a parsed
                        // value.
                        pvalue = MathUtils.TryDecimal(sqlvalue, out d) ? d : 0m;
                        break;
                }
                string pname = "@p" + n.ToString();
                n++;
                sqlv += pname + ", ";
                cmd.Parameters.AddWithValue(pname, pvalue);
            }
            sqlt = sqlt.Substring(0, sqlt.Length - 2) + ")";
            sqlv = sqlv.Substring(0, sqlv.Length - 2) + ")";
            cmd.CommandText = sqlt + " " + sqlv;
        }

		/// <summary>
		/// Runs the whole import synchronously on the UI thread; any UserFriendlyException or other
		/// exception is reported in a dialog, and Next stays disabled.
		/// </summary>
		private void bBrowse_Click(object sender, System.EventArgs e)
		{
            labFileName.Text = "";

            OpenFileDialog od = new OpenFileDialog();
            od.Title = "Browse to Vendor Spreadsheet";
            od.Filter = "Excel Spreadsheet|*.xls|Tab Delimited Data File|*.dat|Tab Delimited Text File|*.tab|All Files|*.*";
            od.CheckFileExists = od.CheckPathExists = true;
            od.Multiselect = false;
            // Cancelling leaves gs1099 and the shown totals untouched; only the file-name label
            // was cleared.
            if (DialogResult.OK != od.ShowDialog())
                return;

            try
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    // A failure to load box definitions is only logged; the import continues with
                    // whatever icc held before.
                    try
                    {
                        this.icc = new VendorBoxCollection();
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLog(ex, "Error while setting up 1099 collection.");
                    }
                    // Next is disabled before gs1099 is emptied, so the wizard cannot move on
                    // while the table is empty or partly loaded.
                    this.WizButtonsDisableNext();
                    // Every import starts from an empty gs1099; rows inserted before a later
                    // failure stay in the table.
                    SqlUtils.ExecuteNonQuery("DELETE FROM gs1099", state.ConnectionString);
                    this.richTotal.Text = "";

                    ArrayList mycols = new ArrayList();
                    // Collects gs1099's column names from the system catalog so that Matchup
                    // accepts BOX headers only where the table has a matching column.
                    using (GSSqlDataReader colsdr = SqlUtils.GetReader("SELECT SC.name FROM syscolumns SC JOIN sysobjects SO ON SC.id = SO.id WHERE SO.name LIKE 'GS1099'", state.ConnectionString))
                    {
                        while (colsdr.Read())
                        {
                            mycols.Add(colsdr.GetString(0));
                        }
                    }

                    using (SqlConnection con = new SqlConnection(state.ConnectionString))
                    {
                        con.Open();
                        using (SqlCommand cmd = con.CreateCommand())
                        {
                            cmd.CommandType = CommandType.Text;

                            // Headers are matched once before any row is read, because Matchup
                            // both validates and adds the BOX boxes that FillFromLine later fills.
                            using (TableFileReader tfr = TableFileReader.GetTableFileReader(od.FileName))
                            {
                                string headererror = this.icc.Matchup(tfr.Headers, mycols);
                                if (headererror != null)
                                {
                                    VisualUtils.ShowInfo(headererror, "Missing Information");
                                    // Returning here still runs the outer finally, which restores
                                    // the cursor.
                                    return;
                                }
                                Hashtable line;
                                int rownum = 0;

                                while ((line = tfr.ReadLine()) != null)
                                {
                                    this.prog.Maximum = tfr.Length;
                                    this.prog.Value = tfr.Position;
                                    // Lets the window repaint the progress bar during the long
                                    // loop.
                                    Application.DoEvents();

                                    rownum++;
                                    this.icc.FillFromLine(line);
                                    PrepareInsertCommand(cmd, this.icc, "gs1099");
                                    try
                                    {
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        // A duplicate is recognized only by the text "duplicate
                                        // key" in the database error; the TIN shown is the current
                                        // row's value.
                                        if (ex.Message.IndexOf("duplicate key") != -1)
                                        {
                                            throw new UserFriendlyException("The same vendor was listed in the file more than one time.  Please remove one of the lines from the file.  " + 
                                                "The vendor in question has a TIN of '" + this.icc.FindMatch("TIN").Val + "'.");
                                        }
                                        else
                                        {
                                            throw new UserFriendlyException("Some of the information in your Excel file could not be loaded into the " + 
                                                GeneralProperties.GlobalThemeInfo.ProductName + ".  Please contact " + 
                                                GeneralProperties.GlobalThemeInfo.SupportName +" for assistance.", ex);
                                        }
                                    }
                                }

                            }
                        }
                    }
                    string powertotal = "";
                    // Totals are read back from the database after all rows are inserted.
                    this.state.Get1099Totals(out powertotal);
                    this.richTotal.Text = powertotal;
                    this.labFileName.Text = FileUtils.GetShortFilenameFromLongFilename(od.FileName);
                    this.labFileName.Text = FileUtils.GetFilenameWithElipse(od.FileName);
                    this.prog.Value = this.prog.Maximum;
                    this.WizButtonsEnableNext();
                }
                catch (UserFriendlyException ufe)
                {
                    // Resets progress so a failed load does not look complete.
                    this.prog.Value = 0;
                    Logger.WriteToLog(ufe, "Error while loading 1099 file.");
                    VisualUtils.ShowError(ufe.Message, "Error while loading vendor information.");
                }
                catch (Exception ex)
                {
                    this.prog.Value = 0;
                    Logger.WriteToLog(ex, "unexpected Error loading 1099 file.");
                    VisualUtils.ShowError("There was an unexpected error while loading vendor information.  Please ensure that you do not currently have your information open in Excel and try again.  If the error perists, please contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".", "Error while loading vendor information.");
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }

		}

        /// <summary>
        /// Opens a help popup describing the expected import file layout.
        /// </summary>
        private void linkFormat_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            WebUtils.ShowWebPopup("http://help.example/centerhelp/importlayout.html", "1098/1099 Import File Layout");
        }
	}
}
